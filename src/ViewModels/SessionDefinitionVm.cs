/*
 * Wraps a session definition for binding and reads its display name from the wrapped data on each
 * access.
 */
using Welletec.Polynom.Api;

namespace Welletec.Polynom.Login.ViewModels
{
    internal class SessionDefinitionVm : ObservableObject
    {
        public SessionDefinitionVm(ISessionDefinition sessionDefinition)
        {
            Data = sessionDefinition;
        }

        public ISessionDefinition Data { get; }

        public string DisplayName => Data.DisplayName;
    }
}
