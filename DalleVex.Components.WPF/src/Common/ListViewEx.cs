namespace DalleVex.Components.WPF.Common {
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;

    /// <summary>
    /// A list view whose rows follow the IsSelected property of their items both ways, so a ui
    /// model can select several items and read back what the user selected.
    /// </summary>
    public class ListViewEx : ListView {
        private const string IsSelectedPropertyName = "IsSelected";

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item) {
            base.PrepareContainerForItemOverride(element, item);
            // Items without an IsSelected property keep the list's own selection.
            if (element is ListViewItem container && item != null &&
                TypeDescriptor.GetProperties(item)[IsSelectedPropertyName] != null) {
                container.SetBinding(ListBoxItem.IsSelectedProperty,
                    new Binding(IsSelectedPropertyName) { Source = item, Mode = BindingMode.TwoWay });
            }
        }

        protected override void ClearContainerForItemOverride(DependencyObject element, object item) {
            BindingOperations.ClearBinding(element, ListBoxItem.IsSelectedProperty);
            base.ClearContainerForItemOverride(element, item);
        }
    }
}
