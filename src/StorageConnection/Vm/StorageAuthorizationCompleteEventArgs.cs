/*
 * Event data carrying a storage configuration that is set once in the constructor and exposed
 * read-only to handlers when storage authorization completes.
 */
using System;
using Welletec.Polynom.Tools.Config;

namespace Welletec.Polynom.Login.StorageConnection.Vm
{
    internal sealed class StorageAuthorizationCompleteEventArgs : EventArgs
    {
        public StorageAuthorizationCompleteEventArgs(IStorageConfiguration authorizationInfo)
        {
            AuthorizationInfo = authorizationInfo;
        }

        public IStorageConfiguration AuthorizationInfo { get; }
    }
}
