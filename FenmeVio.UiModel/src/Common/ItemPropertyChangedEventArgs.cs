using System.ComponentModel;

namespace FenmeVio.UiModel.Common
{
    /// <summary>A property of an item in an ObservableNotifiableCollection changed; the sender is the item.</summary>
    public class ItemPropertyChangedEventArgs : PropertyChangedEventArgs
    {
        public ItemPropertyChangedEventArgs(string propertyName)
            : base(propertyName)
        {
        }
    }
}
