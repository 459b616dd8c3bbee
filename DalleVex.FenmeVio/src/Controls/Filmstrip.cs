/*
 * Shows the results of one measurement as a strip of thumbnail items, with a navigation toolbar
 * and a context menu. Connect binds the control to a MeasurementUiModel, installs a comparer that
 * sorts items by collection position, subscribes to the collection, selector-visibility and
 * active-result events, and fills the list through UpdateList; Disconnect undoes each of these
 * steps. Whenever selection or content changes, EnableDynamicFeatures gates the add, delete, sort,
 * rename and drag actions on dynamic-result support and the project lock. Drag-and-drop reordering
 * passes the dragged item's index in a MoveResultData and turns the drop point into a move on the
 * ResultCollection. Members that read _measurementUiModel or resultCollection need Connect to have
 * run first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.FenmeVio.UiModel;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.UiServices;
using FenmeVio.UiModel;
using FenmeVio.UiModel.Common;
using FenmeVio.UiModel.Results;
using ResultCollection = DalleVex.FenmeVio.UserModel.Results.ResultCollection;
using ResultBase = DalleVex.FenmeVio.UserModel.Results.ResultBase;
using Cursor = System.Windows.Forms.Cursor;

namespace DalleVex.FenmeVio.Controls
{
	/// <summary>
	/// The Filmstrip user control displays a filmstrip view of the results that are shown for a given
	/// measurement.
	/// 
	/// It includes various navigation buttons, and drag and drop capability for its results. It also includes a right
	/// click context menu that has options to configure data, undock and dock results, and so on.
	/// </summary>
	internal partial class Filmstrip : UserControl
	{
        private MeasurementUiModel _measurementUiModel;
        private ResultCollection resultCollection;
		/// <summary>
		/// One list shared by every Filmstrip instance, since it is static. That is why Dispose
		/// detaches it from the list view rather than disposing it. Thumbnails are 81 by 48 pixels.
		/// </summary>
		private static readonly ImageList ThumbImageList = new ImageList { ImageSize = new Size(81, 48) };
        /// <summary>
        /// Cursor built from the dragged item's bitmap. It is disposed and replaced at each drag
        /// start, and released again after a drop and in Disconnect. GiveFeedback shows it for the
        /// whole drag.
        /// </summary>
        private Cursor dragCursor;
        /// <summary>
        /// Set at the end of Connect. Disconnect checks it, so unsubscribing only happens for a
        /// control that was connected.
        /// </summary>
        private bool isConnected;
        /// <summary>
        /// Read from the measurement's context record once per Connect and not refreshed
        /// afterwards. It gates configure, add, delete, sort, rename and drag.
        /// </summary>
        private bool supportsDynamicResults;
        /// <summary>
        /// Cached in Connect. It is used only when the context menu opens with no item selected.
        /// </summary>
        private bool canAddPrimaryResultTypes;
	    /// <summary>
	    /// Makes repeated Dispose calls run the cleanup only once.
	    /// </summary>
	    private bool disposed;
        /// <summary>
        /// Drag payload. Its type serves as the data format that DragEnter, DragOver and DragDrop
        /// look for. Data without it gets no drop effect.
        /// </summary>
        private class MoveResultData
        {
            /// <summary>
            /// Index of the dragged item in xpListView1.Items at drag start. DragOver and DragDrop
            /// use it to find the item being moved.
            /// </summary>
            public int ResultIndex;
        }

        /// <summary>
        /// Orders list items by the position of their results in the ResultCollection, so
        /// xpListView1.Sort() mirrors the collection's order.
        /// </summary>
        private class ResultItemComparer : System.Collections.IComparer
        {
            private readonly ResultCollection _collection;
            public ResultItemComparer(ResultCollection collection)
            {
                _collection = collection;
            }

            public int Compare(object x, object y)
            {
                XPListViewItem xRes = (XPListViewItem) x;
                XPListViewItem yRes = (XPListViewItem) y;
                int xIndex = _collection.IndexOf(xRes.Result);
                int yIndex = _collection.IndexOf(yRes.Result);
                // A negative, zero or positive difference orders the items. Example: results at
                // collection indices 2 and 5 give -3, so x sorts first.
                return xIndex - yIndex;
            }
        }

		/// <summary>
		/// Constructor. The InitializeComponent method sets up the context menu and wires up its events.
		/// </summary>
		public Filmstrip ()
		{
			// Must run first, because the lines below configure the list view that it creates.
			InitializeComponent();
            
		    xpListView1.SetExtendedStyle(885768);
		    xpListView1.LabelWrap = true;
		    // Overrides the designer's AutoArrange = false, so items lay out automatically once
		    // the thumbnail image list is attached.
		    xpListView1.AutoArrange = true;
		    xpListView1.LargeImageList = ThumbImageList;			
		}

	    /// <summary>
	    /// Sets the control's height to the toolbar's height. When the selector is visible it adds
	    /// one item row, the spacer panel and a 3D border. It also adds room for a horizontal
	    /// scrollbar when the items are wider than the control. Only the height is changed; the
	    /// width is kept.
	    /// </summary>
	    internal void UpdateHeight()
	    {
	        // Before Connect, or after Disconnect, there is no collection, so nothing is resized.
	        if (resultCollection == null) { return; }

	        Size origSize = new Size(Size.Width, Size.Height);
	        int height = apToolStripNavigation.Height;
            int width = 0;
	        
            // With the selector hidden, only the toolbar counts and width stays 0, so no scrollbar
            // allowance is added. Example: a 25-pixel toolbar gives a height of 25.
            if (_measurementUiModel.SelectorVisibleSetting.Value)
	        {
	            if (xpListView1.Items.Count > 0)
	            {
	                // The first item's bounds stand for every item. Example: items 90 wide, 7 of
	                // them, give 630 plus two border widths, which exceeds a 557-wide control, so
	                // the scrollbar height plus 2 is added.
	                Rectangle rect = xpListView1.GetItemRect(0, ItemBoundsPortion.Entire);
	                height += rect.Height;
                    width = rect.Width * xpListView1.Items.Count;
                }
                else
                {
                    // An empty list has no item to measure. A blank item is added briefly to get
                    // the row height and then removed, so the strip keeps its height when empty.
                    xpListView1.Items.Add(new XPListViewItem());
                    
                    Rectangle rect = xpListView1.GetItemRect(0, ItemBoundsPortion.Entire);
	                height += rect.Height;

                    xpListView1.Items.RemoveAt(0);
                }
                height += panel1.Height + SystemInformation.Border3DSize.Height;
                width += SystemInformation.Border3DSize.Width * 2;                
	        }
            if (width > Size.Width) 
            {
                height += SystemInformation.HorizontalScrollBarHeight + 2; 
            }
	        // Size is assigned only on a real change, which avoids needless layout and resize
	        // events.
	        if (height != origSize.Height)
	        {
	            Size = new Size(Size.Width, height);
	        }
	    }

        /// <summary>
        /// Connects the user control to the current measurement. This includes connecting events, setting stuff up,
        /// etc.
        /// </summary>
        public void Connect(MeasurementUiModel uiModel)
        {
            // BeginUpdate suppresses repainting while the list is filled. EndUpdate is called
            // before UpdateSelectedItem so that selection is applied to the finished list.
            xpListView1.BeginUpdate();

            // The comparer must be in place before UpdateList, because UpdateList calls Sort.
            xpListView1.ListViewItemSorter = new ResultItemComparer(uiModel.Results.Results);
            _measurementUiModel = uiModel;
            resultCollection = uiModel.Results.Results;
            supportsDynamicResults = _measurementUiModel.Measurement.ContextRecord.SupportsDynamicResults;
            canAddPrimaryResultTypes = resultCollection.CanAddPrimaryResults;
            // Each Connect adds these handlers, and Disconnect removes them. Connect must
            // therefore be paired with Disconnect, or handlers accumulate.
            _measurementUiModel.Results.CurrentResults.CollectionChanged += OnResultCollectionChanged;
            UpdateList(uiModel.Results.CurrentResults);

            // Setup event handlers.
            _measurementUiModel.SelectorVisibleSetting.ValueChanged += OnSelectorVisibleChanged;
            // The toolbar Add items get their handlers here rather than in the designer, and
            // Disconnect detaches them again.
            primaryResultToolStripMenuItem.Click += PrimaryResultToolStripMenuItem_Click;
            derivedResultToolStripMenuItem.Click += DerivedResultToolStripMenuItem_Click;
            resultCollection.ActiveResultChanged += OnActiveResultChanged;

            // Next and previous are only enabled when there is more than one result.
            toolStripButtonNext.Enabled = (xpListView1.Items.Count > 1);
            toolStripButtonPrev.Enabled = (xpListView1.Items.Count > 1);

            EnableDynamicFeatures(xpListView1.SelectedItems.Count > 0 ? xpListView1.SelectedItems[0] : null);
            isConnected = true;

            // Applies the current selector-visibility setting. It calls UpdateHeight only if the
            // list's visibility actually flips.
            UpdateVisible();
            xpListView1.EndUpdate();
            UpdateSelectedItem();
        }

        private void OnActiveResultChanged(ResultBase result)
        {
            UpdateSelectedItem();
        }

        private void OnResultCollectionChanged ( object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e )
        {
            // The event arguments are ignored; every change triggers a full reconcile against the
            // current results.
            UpdateList(_measurementUiModel.Results.CurrentResults);
        }

        private void PrimaryResultToolStripMenuItem_Click( object sender, EventArgs e )
        {
            DialogUtilities.DialogService.ShowAddNewPrimaryResultsDialog(resultCollection);
        }

        private void DerivedResultToolStripMenuItem_Click( object sender, EventArgs e )
        {
            ResultBase parent = resultCollection.ActiveResult;
            // The collection's active result becomes the parent for the new derived result. This
            // toolbar path passes false, while the context-menu path below passes true.
            DialogUtilities.DialogService.ShowAddNewDerivedResultDialog(resultCollection, parent, false);
        }

        /// <summary>
        /// Visible flags depend only on dynamic-result support and the project lock. Enabled flags
        /// for Delete and Configure also require an item that is selected and still in the list
        /// (Index not -1). Configure ignores the lock. Example: dynamic, locked, item selected
        /// gives Configure visible and enabled, while Add, Delete and Sort are hidden.
        /// </summary>
        private void EnableDynamicFeatures(ListViewItem item)
        {
            bool projectLocked = OmManager.Instance.Statebase.ProjectLocked.Value;
            toolStripButtonConfigure.Visible = supportsDynamicResults;
            toolStripDropDownButtonDelete.Visible = supportsDynamicResults && !projectLocked;
            toolStripDropDownButtonAdd.Visible = supportsDynamicResults && !projectLocked;
            toolStripDropDownButtonSortResults.Visible = supportsDynamicResults && !projectLocked;

            xpListView1.AllowDrop = supportsDynamicResults && !projectLocked;
            xpListView1.LabelEdit = supportsDynamicResults && !projectLocked;

            toolStripDropDownButtonAdd.Enabled = supportsDynamicResults && !projectLocked;
            toolStripDropDownButtonDelete.Enabled = supportsDynamicResults && !projectLocked && item != null && item.Selected && item.Index != -1;
            toolStripButtonConfigure.Enabled = supportsDynamicResults && item != null && item.Selected && item.Index != -1;
            toolStripSeparator7.Visible = supportsDynamicResults;
        }

	    /// <summary>
	    /// Reconciles the list instead of rebuilding it, so existing items and their state are
	    /// kept. It drops items that have no result or whose ResultId matches none of the given
	    /// results, then adds items for results that FindResult cannot locate, then sorts by
	    /// collection order.
	    /// </summary>
	    internal void UpdateList(ObservableNotifiableCollection<PrimaryResultUiModel> results)
	    {
	        xpListView1.BeginUpdate();

            // Removals are collected first because removing from Items while enumerating it would
            // invalidate the foreach.
            List<XPListViewItem> itemsToRemove = new List<XPListViewItem>();
            foreach (XPListViewItem item in xpListView1.Items)
            {
                // All returns true on an empty sequence, so an empty results list removes every
                // item.
                if (item.Result == null
                    || results.All(d => d.PrimaryResult.ResultID != item.ResultId))
                {
                    itemsToRemove.Add(item);
                }
            }
            foreach (XPListViewItem item in itemsToRemove)
            {
                RemoveItem(item);
            }
	        foreach (PrimaryResultUiModel result in results)
	        {
	            XPListViewItem item = xpListView1.FindResult(result.PrimaryResult.ResultID);
                if (item == null)
                {
                    xpListView1.Items.Add(CreateItem(result));
                }
	        }
	        xpListView1.Sort();
	        
            xpListView1.EndUpdate();
	        UpdateSelectedItem();
            UpdateHeight();

	        if (xpListView1.Items.Count > 0)
	        {
	            // The list is owner-drawn, so every item is redrawn straight away after a reorder.
	            // The guard avoids an end index of -1 when the list is empty.
	            xpListView1.RedrawItems(0, xpListView1.Items.Count - 1, false);
	        }

            toolStripButtonNext.Enabled = (xpListView1.Items.Count > 1);
            toolStripButtonPrev.Enabled = (xpListView1.Items.Count > 1);
            // Re-evaluates toolbar state, because the selected item may have been removed or
            // replaced.
            EnableDynamicFeatures(xpListView1.SelectedItems.Count > 0 ? xpListView1.SelectedItems[0] : null);
        }
        
        /// <summary>
        /// Each item is subscribed to ItemChanged so it repaints itself. RemoveItem, Disconnect and
        /// RemoveResult unsubscribe it.
        /// </summary>
        private XPListViewItem CreateItem(PrimaryResultUiModel result)
        {
            XPListViewItem item = new XPListViewItem(result);
            item.ItemChanged += ItemChanged;
            item.Font = Utility.MainFont;
            return item;
        }

        private void ItemChanged(object sender, EventArgs e)
        {
            XPListViewItem item = (XPListViewItem)sender;
            // Invalidates only the changed item's own row rather than the whole list.
            xpListView1.RedrawItems(item.Index, item.Index, true);
        }

        /// <summary>
        /// Unsubscribes before removal, so a removed item no longer triggers redraws. A null item
        /// is ignored.
        /// </summary>
        private void RemoveItem(XPListViewItem item)
        {
            if (item != null)
            {
                item.ItemChanged -= ItemChanged;
                item.Remove();
            }
        }

		/// <summary>
		/// Disconnects the user control from the current measurement.
		/// </summary>
		public void Disconnect()
		{
			// Does nothing except reset the flag when the control is not connected. This lets
			// Dispose call it unconditionally.
			if ( isConnected )
			{
			    foreach (XPListViewItem item in xpListView1.Items)
			    {
			        item.ItemChanged -= ItemChanged;
			        item.Remove();
			    }
			    xpListView1.Items.Clear();
                // Clearing the sorter drops the comparer's hold on the old collection.
                xpListView1.ListViewItemSorter = null;
			    _measurementUiModel.Results.CurrentResults.CollectionChanged -= OnResultCollectionChanged;
                resultCollection.ActiveResultChanged -= OnActiveResultChanged;
                // With the collection null, UpdateHeight returns early until the next Connect.
                resultCollection = null;

				// Removes the go-to submenu entries that were built from the old collection.
				Utility.ClearGoToResultMenuItems(goToSourceToolStripMenuItem.DropDownItems);
				Utility.ClearGoToResultMenuItems(goToDerivedToolStripMenuItem.DropDownItems);

				primaryResultToolStripMenuItem.Click -= PrimaryResultToolStripMenuItem_Click;
				derivedResultToolStripMenuItem.Click -= DerivedResultToolStripMenuItem_Click;

                _measurementUiModel.SelectorVisibleSetting.ValueChanged -= OnSelectorVisibleChanged;

			    DisposeDragCursor();
            }
			isConnected = false;
		}
        
        private void DisposeDragCursor()
        {
            if (dragCursor != null)
            {
                dragCursor.Dispose();
                dragCursor = null;
            }
        }

        /// <summary>
        /// Gets or sets whether the navigation toolbar is visible.
        /// </summary>
		public bool ToolbarVisible
		{
			get { return apToolStripNavigation.Visible; }
			set { apToolStripNavigation.Visible = value; }
		}

		#region APToolbar button callbacks.

		private void toolBarButtonNext_Activate (object sender, EventArgs e)
		{
			SelectNextOrPrevious(1);
		}

		private void toolBarButtonPrev_Activate (object sender, EventArgs e)
		{
			SelectNextOrPrevious(-1);
		}	

		/// <summary>
		/// Moves the selection by next (+1 or -1) with wrap-around. Example with 4 items: index 3
		/// plus 1 gives 4, which wraps to 0; index 0 minus 1 gives -1, which wraps to 3. With
		/// nothing selected, item 0 is selected first and the step starts from it. An empty list
		/// throws InvalidOperationException.
		/// </summary>
		private void SelectNextOrPrevious(int next)
		{
			if (xpListView1.SelectedItems.Count == 0)
			{
                if (xpListView1.Items.Count > 0)
                {
                    xpListView1.Items[0].Selected = true;
                }
                else
                {
                    throw new InvalidOperationException();
                }
			}
            var item = xpListView1.SelectedItems[0];
            var nextIndex = item.Index + next;
            if (nextIndex >= xpListView1.Items.Count)
            {
                nextIndex = 0;
            }
            else if (nextIndex < 0)
            {
                nextIndex = xpListView1.Items.Count - 1;
            }

            // MultiSelect is false, so selecting the target item replaces the previous selection.
            xpListView1.Items[nextIndex].Selected = true;
            xpListView1.EnsureVisible(nextIndex);
		}

        /// <summary>
        /// Fires for both deselection and selection. Next, Previous and Go To are enabled only when
        /// there is more than one item. A newly selected item is focused, shown through ShowResult
        /// and scrolled into view.
        /// </summary>
        private void xpListView1_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            bool enabled = xpListView1.Items.Count > 1;
            toolStripButtonNext.Enabled = enabled;
            toolStripButtonPrev.Enabled = enabled;
            toolStripDropDownButtonGoTo.Enabled = enabled;

            // A deselection that leaves nothing selected disables the per-item actions and stops
            // here.
            if (xpListView1.SelectedItems.Count == 0)
            {
                EnableDynamicFeatures(null);
                return;
            }

            if (e.IsSelected)
            {
                e.Item.Focused = true;
                XPListViewItem item = (XPListViewItem)e.Item;
                item.ShowResult();
                xpListView1.EnsureVisible(e.ItemIndex);
            }
            EnableDynamicFeatures(xpListView1.SelectedItems.Count > 0 ? xpListView1.SelectedItems[0] : null);
        }

        /// <summary>
        /// Docks the first selected result. The context menu offers this only when the result is
        /// not already docked. With no selection it does nothing.
        /// </summary>
        private void menuButtonItemDock_Activate ( object sender, EventArgs e )
        {
            if (xpListView1.SelectedItems.Count > 0)
            {
                XPListViewItem item = (XPListViewItem)xpListView1.SelectedItems[0];
                item.Dock(true);
            }
        }

        /// <summary>
        /// Undocks the first selected result. With no selection it does nothing.
        /// </summary>
        private void buttonItemUndock_Activate ( object sender, EventArgs e )
        {
            if (xpListView1.SelectedItems.Count > 0)
            {
                XPListViewItem item = (XPListViewItem)xpListView1.SelectedItems[0];
                item.Dock(false);
            }
        }

		#endregion APToolbar button callbacks.

		#region Menu callbacks.

        private void menuButtonItemHelp_Activate(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(xpListView1);
        }
        
		/// <summary>
		/// Selects the item that shows the given result.
		/// </summary>
        internal void SelectMeasurement(ResultBase result)
        {
            // Sets every item's selection flag, matching items by ResultId. The matching item is
            // selected and scrolled into view, and all others are deselected.
            foreach (XPListViewItem item in xpListView1.Items)
            {
                item.Selected = (item.ResultId == result.ResultID);
                if (item.Selected)
                {                    
                    item.EnsureVisible();
                }
            }
        }
        
		private void UpdateSelectedItem()
		{
            xpListView1.UpdateSelectedItem();
		}

        // Setup context menu.
        private void apContextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // While InstanceMgr is not running, the context menu does not open at all.
            if (!InstanceMgr.IsRunning)
            {
                e.Cancel = true;
                return;
            }

            XPListViewItem item = xpListView1.SelectedItems.Count > 0 ? (XPListViewItem)xpListView1.SelectedItems[0] : null;
            bool projectLocked = OmManager.Instance.Statebase.ProjectLocked.Value;
            // With a selection, every entry is first shown and then trimmed. The add entries are
            // hidden when the project is locked. Graph properties need HasGraphProperties. Rename
            // needs dynamic support. Dock and Undock are chosen by IsDocked. Delete needs
            // CanDelete. Result Settings is for custom data, and derived settings for non-custom
            // results with data properties.
            if (item != null)
            {
                // Context selected.
                foreach (ToolStripItem eachMenuItem in apContextMenuStrip1.Items)
                {
                    eachMenuItem.Visible = true;
                }

                addPrimaryResultToolStripMenuItem.Visible = !projectLocked;
                addDerivedResultContextMenuItem.Visible = !projectLocked;
                addNewResultMenuItem.Visible = !projectLocked;
                toolStripSeparatorPrimary.Visible = !projectLocked;
                
                graphPropertiesToolStripMenuItem.Enabled = !projectLocked;
                graphPropertiesToolStripMenuItem.Visible = item.Result.HasGraphProperties && !projectLocked;
                toolStripSeparatorProperties.Visible = item.Result.HasGraphProperties && !projectLocked;

                renameToolStripMenuItem.Visible = supportsDynamicResults
                    && !projectLocked;
                
                toolStripSeparatorRename.Visible = supportsDynamicResults && !projectLocked;
                dockToolStripMenuItem.Visible = !item.Result.IsDocked;
                undockToolStripMenuItem.Visible = item.Result.IsDocked;
                
                deleteToolStripMenuItem.Visible = !projectLocked && item.Result.CanDelete;
                toolStripSeparatorDelete.Visible = !projectLocked && item.Result.CanDelete;

                resultSettingsToolStripMenuItem.Visible = !projectLocked && item.Result.IsCustomData;
                toolStripSeparatorCustomSettings.Visible = !projectLocked && item.Result.IsCustomData;
                
                derivedResultSettingsToolStripMenuItem.Visible = item.Result.HasDataProperties && !item.Result.IsCustomData;
                // Derived settings are disabled rather than hidden when the project is locked.
                derivedResultSettingsToolStripMenuItem.Enabled = !projectLocked;

                // The go-to submenus are rebuilt at each opening so they match current result
                // links. Each is shown only when it ends up non-empty.
                Utility.BuildGoToSourceResultsMenu(item.Result, resultCollection, goToSourceToolStripMenuItem.DropDownItems);
                Utility.BuildGoToDerivedResultsMenu(item.Result, resultCollection, goToDerivedToolStripMenuItem.DropDownItems);
                goToDerivedToolStripMenuItem.Visible = goToDerivedToolStripMenuItem.DropDownItems.Count > 0;
                goToSourceToolStripMenuItem.Visible = goToSourceToolStripMenuItem.DropDownItems.Count > 0;
                return;
            }
            else
            {
                // No context selected.
                foreach (ToolStripItem eachMenuItem in apContextMenuStrip1.Items)
                {
                    // With no selection, only the three add entries and Help are candidates;
                    // everything else is hidden.
                    if (eachMenuItem != addPrimaryResultToolStripMenuItem
                        && eachMenuItem != addDerivedResultContextMenuItem
                        && eachMenuItem != helpToolStripMenuItem
						&& eachMenuItem != addNewResultMenuItem)
                    {
                        eachMenuItem.Visible = false;
                    }
                    else
                    {
                        eachMenuItem.Visible = true;
                    }
                }

                // Each assignment yields the value it assigned, so separator becomes true if any
                // add entry is shown. Example: dynamic support true but canAddPrimaryResultTypes
                // false hides the first two entries, From File stays visible, and the help
                // separator shows.
                bool separator = false;
                separator |= addPrimaryResultToolStripMenuItem.Visible = supportsDynamicResults && canAddPrimaryResultTypes;
                separator |= addDerivedResultContextMenuItem.Visible = supportsDynamicResults && canAddPrimaryResultTypes;
				separator |= addNewResultMenuItem.Visible = supportsDynamicResults;

                // In this branch a locked project disables the add entries instead of hiding them.
                addPrimaryResultToolStripMenuItem.Enabled = !projectLocked;
                addDerivedResultContextMenuItem.Enabled = !projectLocked;
                addNewResultMenuItem.Enabled = !projectLocked;

                toolStripSeparatorHelp.Visible = separator;
            }
        }
        
		private void menuButtonItemProperties_Activate(object sender, EventArgs e)
		{
            if (xpListView1.SelectedItems.Count > 0)
            {
                XPListViewItem item = (XPListViewItem)xpListView1.SelectedItems[0];
                item.Result.ShowResultPropertiesDialog();
            }
		}

		private void OnSelectorVisibleChanged (object sender, EventArgs e)
		{
		    UpdateVisible();
		}

        /// <summary>
        /// Shows either the list with its Hide button, or the Show button together with the Go To
        /// dropdown as the other way to pick a result. The flag is read before Visible changes, so
        /// the height is recalculated only on a real flip.
        /// </summary>
        private void UpdateVisible()
        {
            bool value = _measurementUiModel.SelectorVisibleSetting.Value;
            bool updateHeight = (xpListView1.Visible != value);
            toolStripButtonHide.Visible = value;
            toolStripButtonShowSelector.Visible = !value;
            xpListView1.Visible = value;
            panel1.Visible = value;
            toolStripDropDownButtonGoTo.Visible = !value;
            toolStripSeparatorGoTo.Visible = !value;

            if (updateHeight)
            {
                UpdateHeight();
            }
        }

		private void buttonItemHide_Activate ( object sender, EventArgs e )
		{
            // Changes only the setting. The controls follow through the ValueChanged subscription
            // made in Connect.
            _measurementUiModel.SelectorVisibleSetting.Value = false;
        }

		private void buttonItemShow_Activate ( object sender, EventArgs e )
		{
            _measurementUiModel.SelectorVisibleSetting.Value = true;
        }

		private void menuButtonItemDelete_Activate ( object sender, EventArgs e )
		{
		    DeleteSelectedItem();
		}

        /// <summary>
        /// Shared by the context menu, the toolbar and the Delete key. The checks are repeated
        /// because the key path bypasses menu visibility. This removes the result only from the
        /// collection; the list item is dropped when UpdateList next finds no matching result.
        /// </summary>
        private void DeleteSelectedItem()
        {
            if (!supportsDynamicResults || OmManager.Instance.Statebase.ProjectLocked.Value) { return; }
            if (xpListView1.SelectedItems.Count > 0)
            {
                XPListViewItem item = (XPListViewItem)xpListView1.SelectedItems[0];
                try
                {
                    // The confirmation text depends on the collection and the result's kind. Only
                    // a Yes answer deletes.
                    string message = ResultControlsUiModel.GetDeleteResultMessage(resultCollection, item.Result.ResultKind);
                    if (MessageBox.Show(message, Properties.Resources.DeleteTitle,
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        resultCollection.Remove(item.Result);
                    }
                }
                catch (APException exc)
                {
                    ErrorService.ReportError(exc, false);
                }
            }
        }
        #endregion Menu callbacks.

        #region Others...

        private void xpListView1_DragEnter(object sender, DragEventArgs e)
        {
            // Only drags carrying the private MoveResultData type are accepted. Any other dragged
            // data shows no drop effect.
            e.Effect = e.Data.GetDataPresent(typeof(MoveResultData)) ? DragDropEffects.Move : DragDropEffects.None;
        }

        /// <summary>
        /// Converts the screen drop point to client coordinates and finds the nearest item. A
        /// pointer right of that item's midpoint moves the target one slot later. Example with 5
        /// items: the right half of item 4 gives 5, which equals Count, so MoveResultAfter is
        /// called with null. The left half of item 2 calls MoveResultBefore relative to item 2's
        /// result kind.
        /// </summary>
        private void xpListView1_DragDrop(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(typeof(MoveResultData))) { return; }
            try
            {
                MoveResultData data = (MoveResultData) e.Data.GetData(typeof (MoveResultData));
                Point p = xpListView1.PointToClient(new Point(e.X, e.Y));
                // Results are moved by ResultKind, so the collection decides the new order. The
                // list index is used only to find the kind.
                ResultKindBase moveResult = xpListView1.Items[data.ResultIndex].Result.ResultKind;
                int index = xpListView1.InsertionMark.NearestIndex(p);
                // Returns without moving when no item is near the pointer. The finally block still
                // clears the drag state.
                if (index < 0) { return; }
                Rectangle bounds = xpListView1.GetItemRect(index);

                if (p.X > bounds.Left + (bounds.Width/2) && index < xpListView1.Items.Count)
                {
                    index++;
                }

                if (index == 0)
                {
                    resultCollection.MoveResultBefore(moveResult, null);
                }
                else if (index == xpListView1.Items.Count)
                {
                    resultCollection.MoveResultAfter(moveResult, null);
                }
                else
                {
                    ResultKindBase afterResult = xpListView1.Items[index].Result.ResultKind;
                    resultCollection.MoveResultBefore(moveResult, afterResult);
                }
            }
            finally
            {
                // Runs on success, on an early return and on an exception, so the drag cursor and
                // the insertion mark never outlive the drop.
                DisposeDragCursor();
                xpListView1.InsertionMark.Index = -1;
            }
        }

        private void xpListView1_DragLeave(object sender, EventArgs e)
        {
            xpListView1.InsertionMark.Index = -1;
        }

        private void xpListView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Starting a drag needs dynamic support and an unlocked project, the same rule
            // EnableDynamicFeatures uses for AllowDrop.
            if (!supportsDynamicResults || OmManager.Instance.Statebase.ProjectLocked.Value) { return; }
            DisposeDragCursor();
            var listViewItem = e.Item as XPListViewItem;
            if (listViewItem != null)
            {
                // A thumbnail that is not a Bitmap leaves dragCursor null, because it was already
                // disposed just above.
                if (listViewItem.Image is Bitmap)
                {
                    dragCursor = new Cursor(((Bitmap) listViewItem.Image).GetHicon());
                }

                // DoDragDrop does not return until the drag ends. The payload records the item's
                // index as it was at drag start.
                DoDragDrop(new MoveResultData { ResultIndex = listViewItem.Index }, DragDropEffects.Move);
            }
        }

        /// <summary>
        /// Uses the same midpoint rule as DragDrop, so the mark shows where the drop will land. The
        /// neighbour on the mark's side is scrolled into view unless it is the dragged item, which
        /// scrolls the list near its edges. A result of -1 hides the mark.
        /// </summary>
        private void xpListView1_DragOver(object sender, DragEventArgs e)
        {
            if (!e.Data.GetDataPresent(typeof(MoveResultData))) { return; }
            // Hilight item when dragging
            Point p = xpListView1.PointToClient(new Point(e.X, e.Y));
            int index = xpListView1.InsertionMark.NearestIndex(p);
            if (index > -1)
            {
                Rectangle bounds = xpListView1.GetItemRect(index);
                xpListView1.InsertionMark.AppearsAfterItem = p.X > bounds.Left + (bounds.Width/2);

                ListViewItem nextItem = xpListView1.Items[index];
                // At either end of the list, the nearest item itself stays the one scrolled into
                // view.
                if (xpListView1.InsertionMark.AppearsAfterItem && index < xpListView1.Items.Count - 1)
                {
                    nextItem = xpListView1.Items[index + 1];
                }
                else if (!xpListView1.InsertionMark.AppearsAfterItem && index > 0)
                {
                    nextItem = xpListView1.Items[index - 1];
                }
                MoveResultData selectedResult = (MoveResultData) e.Data.GetData(typeof (MoveResultData));
                XPListViewItem selectedItem = xpListView1.Items[selectedResult.ResultIndex];
                if (nextItem != null && !ReferenceEquals(nextItem, selectedItem))
                {
                    nextItem.EnsureVisible();
                }
            }
            xpListView1.InsertionMark.Index = index;
        }

        private void Filmstrip_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // Replaces the default drag cursors with the thumbnail cursor for the whole drag.
            e.UseDefaultCursors = false;
            Cursor.Current = dragCursor;
        } 

        #endregion Others...

        private void buttonItemConfigure_Activate(object sender, EventArgs e)
        {
            // Relies on a selection. EnableDynamicFeatures enables this button only when an item
            // is selected.
            XPListViewItem item = (XPListViewItem)xpListView1.SelectedItems[0];
            using (ConfigureMeasurementResultsDialog dlg = new ConfigureMeasurementResultsDialog(item.Result))
            {
                dlg.ShowDialog(this);
            }
        }

        private void menuButtonItemRename_Activate ( object sender, EventArgs e )
        {
            // BeginEdit raises BeforeLabelEdit, which may cancel the edit.
            xpListView1.SelectedItems[0].BeginEdit();
        }

	    /// <summary>
	    /// Cancels the edit with no selection or when the project is locked. Otherwise it sends the
	    /// item's ResultName to the window handle returned by the first SendMessage call, so
	    /// editing starts from ResultName. It then sets IsLabelEdit, which AfterLabelEdit clears.
	    /// </summary>
	    private void xpListView1_BeforeLabelEdit(object sender, LabelEditEventArgs e)
	    {
	        if (xpListView1.SelectedItems.Count == 0 || OmManager.Instance.Statebase.ProjectLocked.Value)
	        {
	            e.CancelEdit = true;
	            return;
	        }
	        XPListViewItem item = xpListView1.Items[e.Item];
            IntPtr textbox = Win32ImportMethods.SendMessage(xpListView1.Handle, 4120, IntPtr.Zero, IntPtr.Zero);
            Win32ImportMethods.SendMessage(textbox, 12, IntPtr.Zero, item.ResultName);
            item.IsLabelEdit = true;
	    }

        /// <summary>
        /// A null Label means the edit was abandoned, so nothing is applied. A rejected name raises
        /// APException, which is reported.
        /// </summary>
        private void xpListView1_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            XPListViewItem item = xpListView1.Items[e.Item];
            try
            {
                if (e.Label != null)
	            {
                    item.ResultName = e.Label;
	            }
            }
            catch (APException exc)
            {
                ErrorService.ReportError(exc, false);
            }
            finally
            {
                // Always cancelled, so the list view never commits the typed text as the label.
                // Only the ResultName assignment records the new name.
                e.CancelEdit = true;
                if (item != null)
                {
                    item.IsLabelEdit = false;
                }
            }
        }
		
        /// <summary>
        /// Serves both Result Settings and Derived Result Settings. It assumes a selection, since
        /// the context menu shows those entries only when an item is selected.
        /// </summary>
        private void menuButtonItemSelectData_Activate(object sender, EventArgs e)
        {
            XPListViewItem item = (XPListViewItem)xpListView1.SelectedItems[0];
            DialogService.Instance.ShowDerivedResultPropertiesDialog(item.Result, false);
        }

        private void xpListView1_KeyDown ( object sender, KeyEventArgs e )
        {
            if (e.KeyCode == Keys.Delete)
            {
                DeleteSelectedItem();
            }
        }
		
		/// <summary>
		/// Recolours the toolbar gradient and the text of its labels, buttons and dropdown buttons.
		/// Separators, and the checked and selected gradients set in the designer, are left
		/// unchanged.
		/// </summary>
		public void SetToolbarColors(Color startColor, Color endColor, Color foreColor)
		{
			apToolStripNavigation.GradientStartColor = startColor;
			apToolStripNavigation.GradientEndColor = endColor;

			foreach (object each in apToolStripNavigation.Items)
			{
				ToolStripLabel label = each as ToolStripLabel;
				if (label != null)
				{
					label.ForeColor = foreColor;
				}
				ToolStripButton button = each as ToolStripButton;
				if (button != null)
				{
					button.ForeColor = foreColor;
				}
                ToolStripDropDownButton dropDownButton = each as ToolStripDropDownButton;
                if (dropDownButton != null)
                {
                    dropDownButton.ForeColor = foreColor;
                }
			}
		}

        /// <summary>
        /// Rebuilt at each opening from the current list items, in list order. Old entries are
        /// cleared through Utility before the new ones are added. Each entry's Tag holds its list
        /// item.
        /// </summary>
        private void toolStripDropDownButtonGoTo_DropDownOpening(object sender, EventArgs e)
        {
            Utility.ClearToolStripItems(toolStripDropDownButtonGoTo.DropDownItems, OnClickGotoResult, null, null);
            foreach (XPListViewItem item in xpListView1.Items)
            {
                ToolStripItem itemToGoTo = toolStripDropDownButtonGoTo.DropDownItems.Add(item.ResultName, null, OnClickGotoResult);
                itemToGoTo.Tag = item;
            }
        }

        private void OnClickGotoResult ( object sender, EventArgs e )
        {
            ToolStripItem item = (ToolStripItem)sender;
            XPListViewItem resultItem = (XPListViewItem)item.Tag;
            // Selecting the item raises ItemSelectionChanged, which shows the result.
            resultItem.Selected = true;
        }

        private void mentXYResult_Click(object sender, EventArgs e)
        {
			// Adds a new custom XY result to the collection and opens its derived-result
			// properties dialog with true. The toolbar's (X, Y) item does the same.
			ResultBase graph = (ResultBase)resultCollection.Add(DalleVex.API.MeasurementResultType.CustomXYResult);
			DialogService.Instance.ShowDerivedResultPropertiesDialog ( graph, true );
        }

        private void menBarResult_Click(object sender, EventArgs e)
        {
			// Adds a new custom meter result, the Bar choice, and opens its properties dialog. The
			// toolbar's Bar item does the same.
			ResultBase graph = (ResultBase)resultCollection.Add(DalleVex.API.MeasurementResultType.CustomMeterResult);
			DialogService.Instance.ShowDerivedResultPropertiesDialog ( graph, true );
        }

        private void xYToolStripMenuItem_Click ( object sender, EventArgs e )
        {
			ResultBase graph = (ResultBase)resultCollection.Add(DalleVex.API.MeasurementResultType.CustomXYResult);
			DialogService.Instance.ShowDerivedResultPropertiesDialog ( graph, true );
        }

        private void barToolStripMenuItem_Click ( object sender, EventArgs e )
        {
			ResultBase graph = (ResultBase)resultCollection.Add(DalleVex.API.MeasurementResultType.CustomMeterResult);
			DialogService.Instance.ShowDerivedResultPropertiesDialog ( graph, true );
        }

        /// <summary>
        /// Removes the first item whose result equals the display control's result, unsubscribing
        /// it first. If no item matches, nothing happens.
        /// </summary>
        public void RemoveResult(DisplayControl graphControl)
        {
            XPListViewItem itemToRemove = null;
            foreach (XPListViewItem item in xpListView1.Items)
            {
                if (item.Result.Equals(graphControl.Result))
                {
                    itemToRemove = item;
                    break;
                }
            }
            if (itemToRemove != null)
            {
                itemToRemove.ItemChanged -= ItemChanged;
                itemToRemove.Remove();
                xpListView1.Items.Remove(itemToRemove);
            }
        }

        private void toolStripDropDownButtonDelete_Click ( object sender, EventArgs e )
        {
            // A click on the button body opens its dropdown through InvokeServices, just as
            // clicking the arrow does.
            InvokeServices.DoInvoke(toolStripDropDownButtonDelete.ShowDropDown);
		}

        private void chooseResultsToDeleteToolStripMenuItem_Click ( object sender, EventArgs e )
        {
            // The using block disposes the dialog once it closes.
            using (DeleteResultsDialog dlg = new DeleteResultsDialog(resultCollection))
            {
                dlg.ShowDialog(this);
            }
        }

        private void toolStripDropDownButtonSortResults_Click ( object sender, EventArgs e )
        {
            InvokeServices.DoInvoke(toolStripDropDownButtonSortResults.ShowDropDown);
        }

        private void toolStripDropDownButtonAdd_DropDownOpening ( object sender, EventArgs e )
        {
        }

        private void SortResultsAlphabeticalToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Sorts the collection rather than the list. The list follows when it is next sorted
            // by ResultItemComparer.
            _measurementUiModel.Results.Results.Sort(ResultSortType.Alphabetical);
        }

        private void SortResultsInputThenAlphabeticalToolStripMenuItemClick(object sender, EventArgs e)
        {
            _measurementUiModel.Results.Results.Sort(ResultSortType.InputThenAlphabetical);
        }

        private void SortResultsDefaultToolStripMenuItemClick(object sender, EventArgs e)
        {
            _measurementUiModel.Results.Results.Sort(ResultSortType.DefaultUI);
        }

        private void addPrimaryResultToolStripMenuItem_Activate ( object sender, EventArgs e )
        {
            DialogService.Instance.ShowAddNewPrimaryResultsDialog(resultCollection);
        }

        private void addDerivedResultContextMenuItem_Activate ( object sender, EventArgs e )
        {
            ResultBase parent = resultCollection.ActiveResult;
            DialogService.Instance.ShowAddNewDerivedResultDialog(resultCollection, parent, true);
        }

        /// <summary>
        /// Runs once, guarded by the disposed flag. Disconnect releases the event subscriptions and
        /// the drag cursor. The shared thumbnail list is only detached. base.Dispose runs in
        /// finally even if the cleanup throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                try
                {
                    if (disposing)
                    {
                        Disconnect();
                        xpListView1.LargeImageList = null;
                        // DONT Dispose because we statically hold this.
                        if (components != null)
                        {
                            components.Dispose();
                            components = null;
                        }
                    }
                    disposed = true;
                }
                finally
                {
                    base.Dispose(disposing);
                }
            }
        }
    }
}
