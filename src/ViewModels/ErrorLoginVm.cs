/*
 * Holds one error text for the login error view, raising a change notification whenever it is
 * replaced, and exposes the window title and close-button captions from UiStrings.
 */
namespace Welletec.Polynom.Login.ViewModels
{
    using LoginResources = Welletec.Polynom.Login.Resources;

    internal sealed class ErrorLoginVm : ObservableObject
    {
        private string _errorMessage;

        public ErrorLoginVm(string errorMessage)
        {
            // Assigns through the property setter, so the change notification is raised during
            // construction.
            ErrorMessage = errorMessage;
        }

        /// <summary>
        /// Сообщение об ошибке
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                return _errorMessage;
            }
            set
            {
                _errorMessage = value;
                OnPropertyChanged("ErrorMessage");
            }
        }

        public string LoginWindowTitle { get { return LoginResources.UiStrings.Login_LogonWindowTitle; } }
        public string LoginClose { get { return LoginResources.UiStrings.Login_Close; } }
    }
}
