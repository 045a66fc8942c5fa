/*
 * Code-behind of the login dialog: it binds to the LoginVm it is given and ends the dialog as true
 * when that view model reports a completed login, or as false on Cancel.
 */
using System.Windows;
using System.Windows.Controls;
using Welletec.Polynom.Login.Resources.Styles;
using Welletec.Polynom.Login.ViewModels;
using Welletec.Windows.Controls;

namespace Welletec.Polynom.Login.Dialogs
{
    public partial class LoginWindow : CustomWindow
    {
        private readonly LoginVm _loginVm;

        internal LoginWindow(LoginVm loginVm)
        {
            _loginVm = loginVm;
            DataContext = loginVm;
            InitializeComponent();

            SetValue(Welletec.Windows.Appearance.CurrentProperty, Theme.CommonResources);
            Resources.MergedDictionaries.Add(Theme.Styles);
            // Setting DialogResult closes the window, and the value becomes what ShowDialog
            // returns.
            loginVm.LoginComplete += (sender, e) => DialogResult = true;
        }

        private void OnPasswordChanged(object sender, RoutedEventArgs e)
        {
            // PasswordBox.Password cannot be data-bound, so each change is copied here by hand.
            _loginVm.UserAccount.Password = ((PasswordBox)sender).Password;
        }

        private void OnCancelClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
