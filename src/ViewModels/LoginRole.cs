/*
 * Bindable pair of role Id and display Name; each setter raises a change notification under the
 * property's own name, even when the new value equals the old one.
 */
using System;

namespace Welletec.Polynom.Login.ViewModels
{
    internal sealed class LoginRole : ObservableObject
    {
        private Guid _id;
        private string _name;

        /// <summary>
        /// Идентификатор роли
        /// </summary>
        public Guid Id
        {
            get { return _id; }
            set
            {
                _id = value;
                OnPropertyChanged("Id");
            }
        }

        /// <summary>
        /// Название роли
        /// </summary>
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
                OnPropertyChanged("Name");
            }
        }
    }
}
