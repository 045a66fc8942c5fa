/*
 * Code-behind for an error dialog. It loads the profile theme, binds the message through a view
 * model and closes with a false result on cancel.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Welletec.Polynom.Login.ViewModels;
using Welletec.Polynom.Tools.Log;
using Welletec.Windows;
using Welletec.Windows.Controls;
using Welletec.Polynom.Appearance;

namespace Welletec.Polynom.Login.Dialogs
{
    public partial class ErrorLoginWindow : CustomWindow
    {
        public ErrorLoginWindow(string errorMessage)
        {
            // Theme loading failures are swallowed so that the error dialog still opens.
            try
            {
                CommonResources.InitThemeFromProfiles();
            }
            catch (Exception)
            {
            }

            try
            {
                // DataContext is set before InitializeComponent so the markup's bindings find the
                // view model as soon as they are created.
                DataContext = new ErrorLoginVm(errorMessage);
                InitializeComponent();
               
                SetValue(Welletec.Windows.Appearance.CurrentProperty, new CommonResources());
                
            }
            catch (Exception ex)
            {
                Logger.Current.Error(ex);
                // Construction errors are logged, then rethrown with their original stack trace so
                // the caller still sees the failure.
                throw;
            }
        }

        private void OnCancelClick(object sender, EventArgs e)
        {
            // Setting DialogResult to false closes a window shown with ShowDialog and makes that
            // call return false.
            DialogResult = false;
        }
    }
}
