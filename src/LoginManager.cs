/*
 * Opens a session through a modal login dialog built over a fresh LoginVm. The session handed back
 * is the one that view model stores just before it tells the dialog to close with true. The out
 * value stays null on every path that returns false, including errors thrown while the window is
 * built or shown.
 */
using System;
using System.Windows.Media.Imaging;
using Welletec.Polynom.Api;
using Welletec.Polynom.Login.Dialogs;
using Welletec.Polynom.Login.ViewModels;
using Welletec.Polynom.Tools.Log;

namespace Welletec.Polynom.Login
{
    public static class LoginManager
    {
        /// <summary>
        /// Shows the login window; false when it was cancelled or failed, a failure being logged
        /// and shown in the error window.
        /// </summary>
        public static bool TryOpenSession(Guid clientId, string title, Uri iconUri, SessionOptions options, ClientType clientType, out ISession session)
        {
            session = null;
            try
            {
                var loginVm = new LoginVm(clientId, options, clientType);
                var window = new LoginWindow(loginVm) { Title = title };
                if (iconUri != null)
                {
                    window.Icon = BitmapFrame.Create(iconUri);
                }
                // ShowDialog gives a nullable bool, so a window closed without a DialogResult
                // counts as cancelled.
                if (window.ShowDialog() == true)
                {
                    session = loginVm.Session;
                    return true;
                }
            }
            catch (Exception exc)
            {
                Logger.Current.Error(exc);
                new ErrorLoginWindow(exc.Message).ShowDialog();
            }
            return false;
        }
    }
}
