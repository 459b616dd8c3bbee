/*
 * Extends TreeView with a SelectedItemEx dependency property that copies the selected item on each
 * selection change, so bindings can read a property that, unlike SelectedItem, is not read-only.
 */
namespace DalleVex.Components.WPF.Common {
    using System.Windows;
    using System.Windows.Controls;

    public class TreeViewEx : TreeView {
        public static readonly DependencyProperty SelectedItemExProperty =
            DependencyProperty.Register("SelectedItemEx", typeof(object), typeof(TreeViewEx));

        public TreeViewEx() {
            SelectedItemChanged += OnSelectedItemChanged;
        }

        public object SelectedItemEx {
            get => GetValue(SelectedItemExProperty);
            set => SetValue(SelectedItemExProperty, value);
        }

        protected virtual void OnSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e) {
            // A null selection is skipped, so SelectedItemEx keeps the last non-null item; writing
            // SelectedItemEx does not change the tree's selection.
            if (SelectedItem != null) SetValue(SelectedItemExProperty, SelectedItem);
        }
    }
}
