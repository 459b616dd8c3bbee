/*
 * Lets the user map device channels onto Telvirix channels by dragging items from a ListView onto
 * a DataGrid. Setting Model makes the model the DataContext and hooks its reconstruction event,
 * and every handler reads the model back by casting DataContext. The selections in both lists are
 * copied into the model as they change. While a drag is over the grid, _previewList temporarily
 * replaces the grid's bound ItemsSource and shows where the items would land. A drop commits that
 * list to the model, and leaving the grid or ending the drag restores the binding instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using DalleVex.Components.WPF.Common;
using FenmeVio.UiModel;

namespace DalleVex.Components.WPF.SignalPathSetup
{
    /// <summary>
    /// Interaction logic for WindowsAudioChannelMappingControl.xaml
    /// </summary>
    public partial class WindowsAudioChannelMappingControl : UserControl
    {
        /// <summary>
        /// Assigning Model runs PropertyChangedCallback, which moves the event subscription and
        /// DataContext from the old model to the new one.
        /// </summary>
        public static readonly DependencyProperty ModelProperty =
            DependencyProperty.Register("Model", typeof(WindowsAudioBaseUiModel),
                typeof(WindowsAudioChannelMappingControl),
                new PropertyMetadata(PropertyChangedCallback));

        /// <summary>
        /// Row that the current preview was built for, so repeated DragOver events over the same
        /// row skip the rebuild; it is set to -1 when a preview starts, which forces the first
        /// build.
        /// </summary>
        int _rowUnderPointer = 0;
        /// <summary>
        /// Non-null only while a drag preview is shown, and during that time it is the grid's
        /// ItemsSource in place of the binding.
        /// </summary>
        List<WindowsAudioBaseUiModel.ChannelInfo> _previewList = null;
        /// <summary>
        /// Already-selected item pressed in PreviewMouseLeftButtonDown, kept until the button is
        /// released.
        /// </summary>
        ListViewItem _pendingSingleSelectItem;

        static void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is WindowsAudioChannelMappingControl control)
            {
                // Unsubscribing the old model stops its reconstruction event from clearing this
                // control's grid selection.
                if (e.OldValue is WindowsAudioBaseUiModel oldModel)
                {
                    oldModel.TelvirixChannelsReconstructed -= control.OnTelvirixChannelsReconstructed;
                    control.DataContext = null;
                }

                if (e.NewValue is WindowsAudioBaseUiModel newModel)
                {
                    newModel.TelvirixChannelsReconstructed += control.OnTelvirixChannelsReconstructed;
                    control.DataContext = newModel;
                    newModel.RefreshForDialogOpen();
                }
            }
        }

        public WindowsAudioBaseUiModel Model
        {
            get => (WindowsAudioBaseUiModel) GetValue(ModelProperty);
            set => SetValue(ModelProperty, value);
        }

        public WindowsAudioChannelMappingControl()
        {
            InitializeComponent();
        }

        private void OnTelvirixChannelsReconstructed()
        {
            // The null-conditional skips the clear when the grid field has not been set.
            TelvirixChannelsDataGrid?.SelectedItems.Clear();
        }

        private void ListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each change replaces the model's list with a fresh copy of the whole current
            // selection.
            var selectedItems = (ListView)sender;
            ((WindowsAudioBaseUiModel)DataContext).SelectedDeviceChannels = selectedItems.SelectedItems.Cast<WindowsAudioBaseUiModel.ChannelInfo>().ToList();
        }

        private void ListView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Cleared on every press so that an item from an earlier press is never acted on at
            // release.
            _pendingSingleSelectItem = null;
            var list = (ListView)sender;
            // Only a press on an item that is already selected, and not inside a
            // DoubleSettingControl, is intercepted. Marking it handled keeps the multi-selection
            // intact so a drag can start, and the ListView's own handling is skipped, so focus is
            // set here.
            if (e.OriginalSource is DependencyObject source
                && ItemsControl.ContainerFromElement(list, source) is ListViewItem item
                && item.IsSelected
                && !ListView_IsElementInsideNumericControl(source))
            {
                // We are dealing with a selected item; possibly we are dragging,
                // or possibly we should consolidate the current selection on mouse up.
                e.Handled = true;
                list.Focus();
                _pendingSingleSelectItem = item;
            }
        }

        private void ListView_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (_pendingSingleSelectItem != null)
            {
                ListView list = (ListView)sender;
                // The rectangle spans the pressed item from its own origin, so a release still
                // inside that item counts as a click and narrows the selection to it; a release
                // elsewhere keeps the multi-selection.
                Point mousePos = e.GetPosition(_pendingSingleSelectItem);
                Rect hitTestArea = new Rect(new Size(_pendingSingleSelectItem.ActualWidth, _pendingSingleSelectItem.ActualHeight));
                if (hitTestArea.Contains(mousePos))
                {
                    // There is no drag; select only the item under the cursor.
                    list.SelectedItems.Clear();
                    _pendingSingleSelectItem.IsSelected = true;
                }
                _pendingSingleSelectItem = null;
            }
        }

        private void ListView_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // A drag starts only with the left button held, AutoMap off, and at least one selected
            // item that is not Taken. Taken items are left out, so selecting three items with one
            // Taken drags two.
            if (e.LeftButton != MouseButtonState.Pressed)
                return;

            // don't allow dragging when AutoMap is checked.
            if (((WindowsAudioBaseUiModel)DataContext).AutoMap)
                return;

            var list = (ListView)sender;
            if (list.SelectedItems.Count <= 0)
                return;

            var selectedItems = list.SelectedItems.Cast<WindowsAudioBaseUiModel.ChannelInfo>()
                .Where(item => !item.Taken).ToList();
            if (selectedItems.Count <= 0)
                return;

            // Moves that begin inside a numeric setting control are left to that control rather
            // than starting a drag.
            if (ListView_IsElementInsideNumericControl(e.OriginalSource as DependencyObject))
                return;

            try
            {
                // The payload is stored under the List type key, the same key
                // DataGrid_PreviewDragOver reads. DoDragDrop returns only when the drag ends, and
                // the finally clears any leftover preview; after a drop _previewList is already
                // null, so nothing more happens.
                DataObject dragData = new DataObject(typeof(List<WindowsAudioBaseUiModel.ChannelInfo>), selectedItems);
                DragDrop.DoDragDrop(list, dragData, DragDropEffects.Copy | DragDropEffects.Move);
            }
            finally
            {
                DataGrid_CancelDragPreview();
            }
        }

        /// <summary>
        /// Walks up the visual tree from the element, stopping at the enclosing ListViewItem so
        /// ancestors above the item are not checked; a null element returns false.
        /// </summary>
        static bool ListView_IsElementInsideNumericControl(DependencyObject element)
        {
            // The event source may lie in a complicated hierarchy of TextBoxes, StackPanels, Buttons,
            // and Thumbs; if any are part of a DoubleSettingControl, the ListView is not draggable.
            while (element != null)
            {
                if (element is DoubleSettingControl)
                    return true;

                if (element is ListViewItem)
                    break;

                element = VisualTreeHelper.GetParent(element);
            }
            return false;
        }

        private void DataGrid_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            // Row headers are numbered from 1, so row index 0 shows "1".
            e.Row.Header = (e.Row.GetIndex() + 1).ToString();
        }

        private void DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var selectedItems = (DataGrid)sender;
            ((WindowsAudioBaseUiModel)DataContext).SelectedTelvirixChannels = selectedItems.SelectedItems.Cast<WindowsAudioBaseUiModel.ChannelInfo>().ToList();
        }

        private void DataGrid_PreviewDragOver(object sender, DragEventArgs e)
        {
            var dataGrid = (DataGrid)sender;
            // A pointer that is not over any row gives -1, and the current preview is left
            // unchanged.
            int row = GetRow(dataGrid, e.GetPosition(dataGrid));
            if (row < 0)
                return;

            var draggedItems = e.Data.GetData(typeof(List<WindowsAudioBaseUiModel.ChannelInfo>)) as List<WindowsAudioBaseUiModel.ChannelInfo>;
            if (draggedItems == null)
                return;

            if (_previewList == null)
            {
                // The first DragOver with valid data copies the grid's current items into the
                // preview list and assigns that list directly, which replaces the OneWay binding
                // until RestoreBinding runs.
                _previewList = new List<WindowsAudioBaseUiModel.ChannelInfo>((List<WindowsAudioBaseUiModel.ChannelInfo>)dataGrid.ItemsSource);
                dataGrid.ItemsSource = _previewList;
                _rowUnderPointer = -1;
            }

            if (row == _rowUnderPointer)
                return;

            _rowUnderPointer = row;

            // The preview is rebuilt from the model's list each time, so items inserted for an
            // earlier row do not pile up.
            _previewList.Clear();

            var model = (WindowsAudioBaseUiModel)DataContext;
            model.TelvirixChannels.ForEach(item => _previewList.Add(item));

            // The insert position cannot go past the count returned by NumAssignedChannels. With a
            // count of 2, a pointer over row 5 inserts two dragged items at positions 2 and 3.
            row = Math.Min(row, WindowsAudioBaseUiModel.NumAssignedChannels(_previewList));

            foreach (WindowsAudioBaseUiModel.ChannelInfo item in draggedItems)
                _previewList.Insert(row++, item);

            // Entries past MaxNumChannels are dropped from the end. With a maximum of 8 and 10
            // entries after insertion, the overflow of 2 removes the last two entries.
            int overflow = _previewList.Count - model.MaxNumChannels;
            if (overflow > 0)
                _previewList.RemoveRange(_previewList.Count - overflow, overflow);

            // A List raises no change notifications, so the view is refreshed to redraw the grid.
            CollectionViewSource.GetDefaultView(_previewList).Refresh();
        }

        private void DataGrid_DragLeave(object sender, DragEventArgs e)
        {
            var dataGrid = (DataGrid)sender;
            // DragLeave also fires when the pointer crosses child elements inside the grid, so the
            // preview is cancelled only when the pointer is outside the grid's bounds.
            Point dropPoint = e.GetPosition(sender as UIElement);
            Rect windowRect = new Rect(0, 0, dataGrid.ActualWidth, dataGrid.ActualHeight);
            if (windowRect.Contains(dropPoint))
                return;

            DataGrid_CancelDragPreview();
        }

        private void DataGrid_CancelDragPreview()
        {
            // Does nothing when no preview is active; otherwise the grid goes back to showing the
            // model's list.
            if (_previewList != null)
            {
                RestoreBinding(TelvirixChannelsDataGrid);
                _previewList = null;
            }
        }

        private void DataGrid_Drop(object sender, DragEventArgs e)
        {
            if (_previewList != null)
            {
                var model = (WindowsAudioBaseUiModel)DataContext;
                // The preview list itself becomes the model's new TelvirixChannels; a drop that
                // never produced a preview changes nothing.
                model.TelvirixChannels = _previewList;

                RestoreBinding((DataGrid)sender);
                _previewList = null;
            }
        }

        void RestoreBinding(DataGrid dataGrid)
        {
            // Replaces a directly assigned ItemsSource with a OneWay binding to the model's
            // TelvirixChannels, then refreshes the view so the grid redraws.
            Binding binding = new Binding("TelvirixChannels");
            binding.Mode = BindingMode.OneWay;
            binding.Source = DataContext;
            dataGrid.SetBinding(DataGrid.ItemsSourceProperty, binding);
            CollectionViewSource.GetDefaultView(dataGrid.ItemsSource).Refresh();
        }

        static int GetRow(DataGrid dataGrid, Point position)
        {
            // HitTest returns null when nothing is under the point; otherwise the search climbs to
            // the DataGridRow containing the hit, and headers or empty space give -1.
            var hitTestResults = VisualTreeHelper.HitTest(dataGrid, position);
            if (hitTestResults == null)
                return -1;

            var row = FindParent<DataGridRow>(hitTestResults.VisualHit);
            if (row == null)
                return -1;

            return row.GetIndex();
        }

        /// <summary>
        /// Returns the element itself when it is already a T, and null when no ancestor of type T
        /// exists.
        /// </summary>
        static T FindParent<T>(DependencyObject child) where T : DependencyObject
        {
            while (child != null)
            {
                if (child is T parent)
                    return parent;
                child = VisualTreeHelper.GetParent(child);
            }
            return null;
        }
    }
}
