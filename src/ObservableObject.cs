using System.ComponentModel;

namespace Welletec.Polynom.Login
{
    /// <summary>
    /// Base of the view models: raises PropertyChanged for the name given.
    /// </summary>
    internal abstract class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
