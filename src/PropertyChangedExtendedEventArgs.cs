using System.ComponentModel;

namespace Ixtelin.Synapse3.Common
{
    /// <summary>
    /// PropertyChanged event args that also carry the value before and after the change.
    /// </summary>
    public class PropertyChangedExtendedEventArgs : PropertyChangedEventArgs
    {
        public PropertyChangedExtendedEventArgs(string propertyName, object oldValue, object newValue) : base(propertyName)
        {
            this.OldValue = oldValue;
            this.NewValue = newValue;
        }

        public object OldValue { get; }
        public object NewValue { get; }
    }
}
