using System.ComponentModel;

namespace Ixtelin.Synapse3.Common
{
    /// <summary>
    /// Base of the bindable models: raises PropertyChanged with event args that carry the old and
    /// new values as well as the property name.
    /// </summary>
    public abstract class ObservableObjectModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged<T>(string propertyName, T oldValue, T newValue)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedExtendedEventArgs(propertyName, oldValue, newValue));
        }
    }
}
