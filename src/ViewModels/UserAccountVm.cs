/*
 * View model over a user account record. Most properties read and write straight through to the
 * wrapped data and raise change notification, while the password is held only in this view model.
 */
using System;
using Welletec.Polynom.Tools.User;

namespace Welletec.Polynom.Login.ViewModels
{
    internal class UserAccountVm : ObservableObject
    {
        private string _password;

        public UserAccountVm(UserAccountDto data)
        {
            Data = data;
        }

        public UserAccountDto Data { get; }

        public bool IntegratedSecurity
        {
            get { return Data.IntegratedSecurity; }
            set { Data.IntegratedSecurity = value; OnPropertyChanged("IntegratedSecurity"); }
        }

        public string UserName
        {
            get { return Data.UserName; }
            set { Data.UserName = value; OnPropertyChanged("UserName"); }
        }

        /// <summary>
        /// Unlike the other properties, setting Password leaves Data unchanged, so code that reads
        /// only Data never sees the entered password.
        /// </summary>
        public string Password
        {
            get { return _password; }
            set { _password = value; OnPropertyChanged("Password"); }
        }

        public string RoleName
        {
            get { return Data.RoleName; }
            set { Data.RoleName = value; OnPropertyChanged("RoleName"); }
        }

        public Guid RoleId
        {
            get { return Data.RoleId; }
            set { Data.RoleId = value; OnPropertyChanged("RoleId"); }
        }
    }
}
