/*
 * Binds a settings dialog to the active device profile of an AsioSettings object. Each device's
 * hardware input and output channels are listed in two list views, and the mapped channel slots
 * are shown in two single-column spreadsheet grids. Users add channels with a button or by
 * dragging list items onto a grid, and move and delete buttons reorder or clear grid rows; after
 * each edit the row Tags are read back in order and passed to MapChannels. Map, device, auto-map
 * and status events reload the lists and grids, and SetEnabledControls recomputes which controls
 * are usable. ConnectSettings must run before any handler that reads _profile, and
 * DisconnectSettings detaches those handlers again.
 */
namespace DalleVex.FenmeVio.Dialogs
{

    #region Using directives

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using API;
    using Common;
    using Controls;
    using Core;
    using Forms;
    using FarPoint.Win.Spread;
    using FarPoint.Win.Spread.Model;
    using Om.StatebaseServices;
    using Properties;
    using State.Facade;
    using UserModel;
    using UserModel.Services;
    using UserModel.SignalPathSetup;
    using UserModelServices;
    using ChannelInfo = DalleVex.Common.ChannelInfo;

    #endregion

    #region Class : AsioProfileSettingsDialog

    internal partial class AsioProfileSettingsDialog : Form
    {

        #region Constants and Fields

        /// <summary>
        /// One read-only text cell type shared by every cell that LoadChannelGrid fills in both
        /// grids; Dispose releases it.
        /// </summary>
        private readonly FarPoint.Win.Spread.CellType.TextCellType _readonlyText = new FarPoint.Win.Spread.CellType.TextCellType { ReadOnly = true };

        /// <summary>
        /// Supplies the active device profile and the connection state; its two events are
        /// subscribed in the constructor and removed in Dispose.
        /// </summary>
        AsioSettings _asioSettings;

        /// <summary>
        /// Profile currently shown, taken from _asioSettings.ActiveDevice by ConnectSettings and
        /// set to null by DisconnectSettings; most handlers dereference it without a null check.
        /// </summary>
        AsioProfile _profile;

        /// <summary>
        /// Direction the dialog was opened for; MaybeClose compares a caller's direction against
        /// it.
        /// </summary>
        private bool _isInput;

        /// <summary>
        /// A tag object to store the _dragtag array.
        /// </summary>
        private List<ListViewItem> _dragtag;
        
        #endregion

        #region Properties

        /// <summary>
        /// The setter also switches the visible tab: true shows the input page and false shows the
        /// output page.
        /// </summary>
        public bool IsInput
        {
            get { return _isInput; }
            set
            {
                _isInput = value;
                tabControl.SelectedTab = _isInput ? tabPageInput : tabPageOutput;
            }
        }
        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Builds the controls only; _asioSettings and _profile stay null until the other
        /// constructor assigns them.
        /// </summary>
        public AsioProfileSettingsDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The settings events are subscribed before ConnectSettings, so a later device switch or
        /// status change reloads the dialog through profile_ActiveDeviceChanged or
        /// _profile_IsValidChanged.
        /// </summary>
        public AsioProfileSettingsDialog(AsioSettings asioSettings) : this()
        {
            _asioSettings = asioSettings;
            _asioSettings.ActiveDeviceChanged += profile_ActiveDeviceChanged;
            _asioSettings.ActiveDeviceStatusChanged += _profile_IsValidChanged;
            
            // Set the first data column width equal to the grid width.
            sheetTelvirixOutputChannels.Columns[0].Width = spreadOutputChannels.ClientSize.Width;
            // Widening column 0 to the grid's client width makes the single column fill the grid,
            // replacing the 150 set at design time.
            sheetTelvirixInputChannels.Columns[0].Width = spreadInputChannels.ClientSize.Width;
            
            // Each toolbar's Tag points at the sheet its buttons edit.
            toolStripTelvirixInput.Tag = sheetTelvirixInputChannels;
            toolStripTelvirixOutput.Tag = sheetTelvirixOutputChannels;

            ConnectSettings();
        }


        /// <summary>
        /// Returns the top row of the first selection block, falling back to the active row when
        /// GetSelection(0) gives null.
        /// </summary>
        int GetFirstSelectedRowIndex(SheetView sheet)
        {
            CellRange range=sheet.GetSelection(0);
            return range?.Row??sheet.ActiveRowIndex;
        }


        /// <summary>
        /// Bottom row is the top row plus RowCount minus one; for example, a block starting at row
        /// 2 and spanning 3 rows gives 2 + 3 - 1 = 4. With no selection the result equals the
        /// active row, so the missing selection acts as a one-row block.
        /// </summary>
        int GetLastSelectedRowIndex(SheetView sheet)
        {
            CellRange range = sheet.GetSelection(0);
            var firstSelection = range?.Row ?? sheet.ActiveRowIndex;


            return (range?.RowCount + firstSelection - 1) ?? firstSelection;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Subscribes to the profile's map, device and auto-map events and hands the setting
        /// objects to the bound controls. Each list view is filled before SetNextSelectedNode runs,
        /// because that method searches the list items. Enabled states and the graying of
        /// already-mapped channels are computed only after both grids are loaded.
        /// </summary>
        private void ConnectSettings()
        {
            _profile = _asioSettings.ActiveDevice;
            _profile.InputChannels.MapChanged += InputChannels_MapChanged;
            _profile.OutputChannels.MapChanged += OutputChannels_MapChanged;
            _profile.DeviceChanged += _profile_DeviceChanged;
            _profile.AutoMapSetting.ValueChanged += OnAutoMapChanged;

            // Each Setting-bound control is handed the profile's own setting object to display.
            settingNumericUpDownBufferSize.Setting = _profile.BufferSizeSetting;
            settingComboBoxClockSource.Setting = _profile.ClockSourcesSetting;
            settingComboBoxOutputSampleRate.Setting = _profile.SampleRateSetting;

            // Input hardware
            LoadDeviceChannels(listViewInputChannels, _profile.AsioDevice.InputChannelList); 
            SetNextSelectedNode(listViewInputChannels, _profile.InputChannels); 
            LoadChannelGrid(sheetTelvirixInputChannels, _profile.InputChannels);

            // Output hardware
            LoadDeviceChannels(listViewOutputChannels, _profile.AsioDevice.OutputChannelList);
            SetNextSelectedNode(listViewOutputChannels, _profile.OutputChannels);
            LoadChannelGrid(sheetTelvirixOutputChannels, _profile.OutputChannels);

            SetEnabledControls();

            EnableDisableNodes(listViewOutputChannels, _profile.OutputChannels);
            EnableDisableNodes(listViewInputChannels, _profile.InputChannels);

            settingCheckBoxAutoMap.Setting = _profile.AutoMapSetting;

            // Window title comes from formatting the device name into the SettingsFormat resource.
            Text = string.Format(Resources.SettingsFormat, _profile.AsioDevice.Name);
        }

        /// <summary>
        /// Reverses ConnectSettings: it unhooks the four profile handlers so the old profile stops
        /// driving this dialog, then blanks the bound controls and empties both lists and grids.
        /// With _profile already null, only the handler removal is skipped.
        /// </summary>
        private void DisconnectSettings()
        {
            if (_profile != null)
            {
                _profile.InputChannels.MapChanged -= InputChannels_MapChanged;
                _profile.OutputChannels.MapChanged -= OutputChannels_MapChanged;
                _profile.DeviceChanged -= _profile_DeviceChanged;
                _profile.AutoMapSetting.ValueChanged -= OnAutoMapChanged;
                _profile = null;
            }

            settingNumericUpDownBufferSize.Setting = null;
            settingComboBoxClockSource.Setting = null;
            settingComboBoxOutputSampleRate.Setting = null;

            listViewInputChannels.Items.Clear();
            listViewOutputChannels.Items.Clear();

            sheetTelvirixInputChannels.RowCount = 0;
            sheetTelvirixOutputChannels.RowCount = 0;

            settingCheckBoxAutoMap.Setting = null;
        }
        /// <summary>
        /// The active device was switched, so the dialog rebinds from scratch, detaching from the
        /// old profile first so its events no longer reach this dialog.
        /// </summary>
        private void profile_ActiveDeviceChanged(object sender, EventArgs e)
        {
            DisconnectSettings();
            ConnectSettings();
        }

        /// <summary>
        /// Toggling auto-map changes whether the grids, their rows and the add buttons are usable.
        /// </summary>
        private void OnAutoMapChanged(object sender, EventArgs e)
        {
            SetEnabledControls();
        }

        /// <summary>
        /// Repeats the loading part of ConnectSettings without subscribing again, for the case
        /// where the same profile object reports a changed device.
        /// </summary>
        private void _profile_DeviceChanged(object sender, EventArgs e)
        {
            // Input hardware
            LoadDeviceChannels(listViewInputChannels, _profile.AsioDevice.InputChannelList);
            SetNextSelectedNode(listViewInputChannels, _profile.InputChannels);
            LoadChannelGrid(sheetTelvirixInputChannels, _profile.InputChannels);

            // Output hardware
            LoadDeviceChannels(listViewOutputChannels, _profile.AsioDevice.OutputChannelList);
            SetNextSelectedNode(listViewOutputChannels, _profile.OutputChannels);
            LoadChannelGrid(sheetTelvirixOutputChannels, _profile.OutputChannels);

            SetEnabledControls();

            EnableDisableNodes(listViewOutputChannels, _profile.OutputChannels);
            EnableDisableNodes(listViewInputChannels, _profile.InputChannels);

            Text = string.Format(Resources.SettingsFormat, _profile.AsioDevice.Name);
        }

        /// <summary>
        /// After a status change both grids reload, so the not-present marks follow ChannelPresent,
        /// and the enabled states follow IsConnected.
        /// </summary>
        private void _profile_IsValidChanged(object sender, EventArgs e)
        {
            LoadChannelGrid(sheetTelvirixInputChannels, _profile.InputChannels);
            LoadChannelGrid(sheetTelvirixOutputChannels, _profile.OutputChannels);
            SetEnabledControls();
        }

        /// <summary>
        /// Restores the saved window placement under the "AsioProfileSettingsDialog" key, the same
        /// key that FormClosing saves under.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            WindowUtilities.RestoreWindowPreferences(this, "AsioProfileSettingsDialog");
        }

        /// <summary>
        /// Derives the enabled states from two inputs: the connection state and the auto-map flag.
        /// The device settings, list views, toolbars and control-panel button need only a
        /// connection. The grids, their row locks and the add buttons also need auto-map to be off.
        /// </summary>
        private void SetEnabledControls()
        {
            bool enabled = _asioSettings.IsConnected;

            settingComboBoxClockSource.Enabled = enabled;
            settingComboBoxOutputSampleRate.Enabled = enabled;
            settingNumericUpDownBufferSize.Enabled = enabled;
            
            toolStripTelvirixOutput.Enabled = enabled;
            toolStripTelvirixInput.Enabled = enabled;
            
            listViewInputChannels.Enabled = enabled;
            listViewOutputChannels.Enabled = enabled;

            // b is true only when the device is connected and auto-map is off. For example,
            // connected with auto-map on gives b false, so the grids are disabled and their rows
            // locked while the list views stay enabled.
            bool b = enabled && !_asioSettings.ActiveDevice.AutoMap;

            spreadInputChannels.Enabled = b;

            foreach (Row row in sheetTelvirixInputChannels.Rows)
            {
                row.Locked = !b;
            }

            EnableDisableInButtons();

            spreadOutputChannels.Enabled = b;

            foreach (Row row in sheetTelvirixOutputChannels.Rows)
            {
                row.Locked = !b;
            }

            EnableDisableOutButtons();

            // The add button also needs at least one selected list item that is not yet mapped,
            // which EnableDisableAdd checks.
            buttonSelectInputChannel.Enabled = enabled
                                               && !_asioSettings.ActiveDevice.AutoMap
                                               && EnableDisableAdd(listViewInputChannels, _profile.InputChannels);

            buttonSelectOutputChannel.Enabled = enabled
                                                && !_asioSettings.ActiveDevice.AutoMap
                                                && EnableDisableAdd(listViewOutputChannels, _profile.OutputChannels);
            
            buttonControlPanel.Enabled = enabled;

            // The connect button shows an error icon only when the device is disconnected,
            // _profile.IsNone is false and _asioSettings.IsAvailable is true; in every other case
            // the empty string clears the icon.
            var errorString = !enabled && !_profile.IsNone && _asioSettings.IsAvailable ? DalleVex.Core.ResourceService.GetString(APError.DeviceNotConnectedID) : string.Empty;
            errorProvider.SetError(buttonConnect, errorString);

            // Connect stays clickable even while connected, as long as _profile.IsNone is false.
            buttonConnect.Enabled = !_profile.IsNone;

            toolStripButtonRefreshInput.Enabled = enabled & !_profile.IsNone && _asioSettings.IsAvailable;
            toolStripButtonRefreshOutput.Enabled = enabled && !_profile.IsNone && _asioSettings.IsAvailable;

        }

        /// <summary>
        /// Returns true when any selected item with a Tag matches no mapped channel's ChannelInfo.
        /// For example, selecting channels 1 and 2 when only 1 is mapped gives true. With nothing
        /// selected, the Aggregate seed false is returned.
        /// </summary>
        private static bool EnableDisableAdd(ListView listView, IEnumerable<AsioMappedChannel> tags)
        {
            return listView.SelectedItems.Cast<ListViewItem>().Where(item => item.Tag != null).Select(item => item.Tag).Aggregate(false, (current, itemTag) => current || !tags.Any(t => itemTag.Equals(t.ChannelInfo)));
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// The output grid is reloaded between SuspendLayout and ResumeLayout so the rebuild is
        /// laid out once. Afterwards the list is grayed again, the selection advances to the next
        /// unmapped channel, and the add button is recomputed because the set of unmapped selected
        /// items has changed.
        /// </summary>
        private void OutputChannels_MapChanged(object sender, EventArgs e)
        {
            spreadOutputChannels.SuspendLayout();
            LoadChannelGrid(sheetTelvirixOutputChannels, _profile.OutputChannels);
            spreadOutputChannels.ResumeLayout();
            EnableDisableNodes(listViewOutputChannels, _profile.OutputChannels);
            SetNextSelectedNode(listViewOutputChannels, _profile.OutputChannels);
            buttonSelectOutputChannel.Enabled = _asioSettings.IsConnected 
                                                && !_asioSettings.ActiveDevice.AutoMap 
                                                && EnableDisableAdd(listViewOutputChannels, _profile.OutputChannels);
        }

        /// <summary>
        /// Input counterpart of OutputChannels_MapChanged, with the same order of steps.
        /// </summary>
        private void InputChannels_MapChanged(object sender, EventArgs e)
        {
            spreadInputChannels.SuspendLayout();
            LoadChannelGrid(sheetTelvirixInputChannels, _profile.InputChannels);
            spreadInputChannels.ResumeLayout();
            EnableDisableNodes(listViewInputChannels, _profile.InputChannels);
            SetNextSelectedNode(listViewInputChannels, _profile.InputChannels);
            buttonSelectInputChannel.Enabled = _asioSettings.IsConnected 
                                               && !_asioSettings.ActiveDevice.AutoMap 
                                               && EnableDisableAdd(listViewInputChannels, _profile.InputChannels);
        }

        /// <summary>
        /// Grays list items whose channel is already mapped and shows the rest in black. Setting
        /// UseItemStyleForSubItems to false and copying the colour to each sub-item makes the name
        /// column match the number column. Items without a Tag are left unchanged.
        /// </summary>
        internal void EnableDisableNodes(ListView listView, AsioMappedChannelArray channels)
        {
            foreach (ListViewItem item in listView.Items)
            {
                if (item.Tag != null)
                {
                    var itemTag = item.Tag;
                    var foundItem = channels.Any(t => itemTag.Equals(t.ChannelInfo));
                    item.UseItemStyleForSubItems = false;
                    item.ForeColor = foundItem ? System.Drawing.Color.Gray : System.Drawing.Color.Black;

                    foreach (ListViewItem.ListViewSubItem subitem in item.SubItems)
                    {
                        subitem.ForeColor = item.ForeColor;
                    }
                }
            }
        }

        private static void ClearListViewSelections(ListView listView)
        {
            foreach (ListViewItem item in listView.Items)
            {
                item.Selected = false;
            }
        }

        /// <summary>
        /// Moves the list selection to the first unmapped channel after the last selected item, so
        /// repeated adds walk down the list. The search starts at the highest selected index plus
        /// one, which wraps to 0 when it equals Count; with nothing selected it starts at 0. For
        /// example, with 8 items, item 3 selected and items 4 and 5 mapped, item 6 becomes
        /// selected. If no unmapped item lies between the start and the end, nothing stays
        /// selected, because the search does not wrap a second time.
        /// </summary>
        internal void SetNextSelectedNode(ListView listView, AsioMappedChannelArray channels)
        {
            int maxIndex = -1;

            foreach (ListViewItem selitem in listView.SelectedItems)
            {
                int itemIndex = listView.Items.IndexOf(selitem);
                maxIndex = Math.Max(itemIndex, maxIndex);
            }

             maxIndex++;

            ClearListViewSelections(listView);

            if (maxIndex==listView.Items.Count)
            {
                maxIndex = 0;
            }

            for (int i = maxIndex; i < listView.Items.Count; ++i)
            {
                // LoadDeviceChannels sets every item's Tag to its ChannelInfo, so this cast
                // matches what the list holds.
                var chInfo = (ChannelInfo) listView.Items[i].Tag;
                
                if (!channels.Any(t => chInfo.Equals(t.ChannelInfo)))
                {
                    listView.Items[i].Selected = true;
                    break;
                }
            }
        }
       
        /// <summary>
        /// Rebuilds a list view with one row per channel. The first column shows the 1-based number
        /// (channel 0 shows as "1"), the second shows the name, and Tag holds the ChannelInfo that
        /// the mapping code compares.
        /// </summary>
        private static void LoadDeviceChannels(ListView listView, IEnumerable<ChannelInfo> channels)
        {
            listView.Items.Clear();

            foreach (ChannelInfo ch in channels)
            {
                var lvi = listView.Items.Add((ch.channel + 1).ToString());
                lvi.UseItemStyleForSubItems = false;
                lvi.SubItems.Add(ch.channelName);
                lvi.Tag = ch;
            }
        }

        /// <summary>
        /// Rebuilds a grid with one row per allowed slot. Each row's Tag holds the slot's
        /// ChannelInfo (null when the slot is empty), the cell shows its name, and an error mark is
        /// added when the channel is not present. Rows are locked, and only the filled rows plus
        /// the slot after the last filled one can take focus. The sheet's Tag keeps the array so
        /// that UpdateMappedChannels can write back to it.
        /// </summary>
        private void LoadChannelGrid(SheetView sheet, AsioMappedChannelArray mapped)
        {
            // The selection is read before Rows.Clear removes the rows it refers to.
            int activeIndex = GetFirstSelectedRowIndex(sheet);

            sheet.Tag = mapped;
            sheet.Rows.Clear();
            sheet.RowCount = mapped.AllowedMapCount;

            int lastValidCell = 0;
            for (int i = 0; i < sheet.RowCount; ++i)
            {
                Cell cell = sheet.Cells[i, 0];
                cell.CellType = _readonlyText;
                sheet.Rows[i].CanFocus = false;
                sheet.Rows[i].Tag = mapped[i].ChannelInfo;

                if (mapped[i].ChannelInfo != null)
                {
                    cell.Text = mapped[i].ChannelInfo.channelName;
                    if (!mapped[i].ChannelPresent)
                    {
                        FarpointCells.SetErrorCell(cell, Resources.AsioChannelNotPresent);
                    }
                    sheet.Rows[i].CanFocus = true;
                    lastValidCell = i;
                }

                sheet.Rows[i].Locked = true;
            }
            // For example, with AllowedMapCount 8 and slots 0–2 filled, lastValidCell becomes 3,
            // the first free slot; with all 8 slots filled, (7 + 1) % 8 wraps it to 0.
            lastValidCell = (lastValidCell+1)%mapped.AllowedMapCount;

            // The clamp keeps the active row from landing past that slot; in the example above, a
            // previous active row of 6 becomes 3.
            if (activeIndex > lastValidCell)
                activeIndex = lastValidCell;

            sheet.Rows[lastValidCell].CanFocus = true;
            sheet.ActiveRowIndex = activeIndex;
        }
        /// <summary>
        /// Returns the index of the first row whose Tag is null, or RowCount when every row is
        /// filled; UpdateButtonEnabledStates takes this value minus one as the last filled row.
        /// </summary>
        private static int FindFirstEmptyRow(SheetView sheetView)
        {
            int currentRow;
            for (currentRow = 0; currentRow < sheetView.RowCount; ++currentRow)
            {
                if (sheetView.Rows[currentRow].Tag == null)
                    break;
            }
            return currentRow;
        }
        
        private void buttonSelectOutputChannel_Click(object sender, EventArgs e)
        {
            AddSelectedItemsToSheet(sheetTelvirixOutputChannels, listViewOutputChannels, _profile.OutputChannels);
        }

        private void buttonSelectInputChannel_Click(object sender, EventArgs e)
        {
            AddSelectedItemsToSheet(sheetTelvirixInputChannels, listViewInputChannels, _profile.InputChannels);
        }

        /// <summary>
        /// Fills slots starting at the active grid row. Each selected channel that is not yet
        /// mapped is placed at idx, which advances only when a change was queued and wraps to 0 at
        /// map.Count. All changes are committed together in one CommitMultipleChanges call, and the
        /// grid itself is not edited here. For example, with active row 2 and three new channels
        /// selected, the channels fill slots 2, 3 and 4 and the active cell moves to 5.
        /// </summary>
        private static void AddSelectedItemsToSheet(SheetView sheet, ListView list, AsioMappedChannelArray map)
        {
            var changes = new List<StatebaseChange>();
            var idx = sheet.ActiveRowIndex;
            
            foreach (ListViewItem item in list.SelectedItems)
            {
                if (idx >= map.Count)
                    idx = 0;
                
                if (AddMappedChannelChange(changes, (ChannelInfo) item.Tag, map,idx))
                {
                    idx++;
                }
            }
            if (idx >= map.Count)
                idx = 0;
            
            // The active cell moves just past the last slot filled, so the next add continues from
            // there.
            sheet.SetActiveCell(idx,0);

            OmManager.Instance.CommitMultipleChanges(changes, false);
        }

        /// <summary>
        /// Queues a change only when the channel is not already mapped and idx is a valid slot. The
        /// slot builds the change itself through GetChannelInfoChange. The return value tells the
        /// caller whether to advance idx.
        /// </summary>
        private static bool AddMappedChannelChange(List<StatebaseChange> changes, ChannelInfo info, AsioMappedChannelArray mappedChannels,int idx)
        {
            if (!mappedChannels.HasChannelInfo(info) && idx < mappedChannels.Count)
            {
                changes.Add(mappedChannels[idx].GetChannelInfoChange(info));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes the grid's row order back. It collects the non-null row Tags from top to bottom
        /// and passes them to MapChannels on the array that LoadChannelGrid stored in sheet.Tag.
        /// Empty rows are dropped, so rows cleared by DeleteSelection close up; for example, Tags
        /// [A, null, C] become [A, C]. A wait cursor shows during the call.
        /// </summary>
        private void UpdateMappedChannels(SheetView sheet)
        {
            Cursor = Cursors.WaitCursor;
            var mapped = (AsioMappedChannelArray) sheet.Tag;
            
            // The mapping is carried by the row Tags rather than the cell text, because drag
            // preview and delete both edit the Tags before this write-back.
            var channelInfos = (from row in sheet.Rows.Cast<Row>() where row.Tag != null select (ChannelInfo) row.Tag).ToList();

            mapped.MapChannels(channelInfos);
            
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Only a left-button drag starts a drag of the selected output items.
        /// </summary>
        private void treeViewOutputChannels_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Set the drag node and initiate the DragDrop.
            if (e.Button == MouseButtons.Left)
            {
                OnItemDrag(listViewOutputChannels.SelectedItems, sheetTelvirixOutputChannels);
            }
        }

        private void treeViewInputChannels_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Set the drag node and initiate the DragDrop.
            if (e.Button == MouseButtons.Left)
            {
                OnItemDrag(listViewInputChannels.SelectedItems, sheetTelvirixInputChannels);
            }
        }

        /// <summary>
        /// Drags only those selected items that have a Tag and are not already in the target grid;
        /// when every selected item is already there, no drag starts. The list is kept in _dragtag
        /// for QueryContinueDrag and also passed as the drag data, so OnDragOver and OnDragDrop can
        /// read it back by type.
        /// </summary>
        private void OnItemDrag(ListView.SelectedListViewItemCollection items, SheetView sheet)
        {
            var taglist = new List<ListViewItem>();
            foreach (ListViewItem item in items)
            {
                if (item.Tag != null && !SheetContainsTag(sheet, item.Tag))
                {
                    taglist.Add(item);
                }
            }
            if (taglist.Count > 0)
            {
                _dragtag = taglist;

                DoDragDrop(taglist, DragDropEffects.Copy);
            }

        }

        /// <summary>
        /// Grid on whichever tab is showing; QueryContinueDrag checks the dragged list against it.
        /// </summary>
        private SheetView ActiveSheet => tabControl.SelectedTab == tabPageOutput ? sheetTelvirixOutputChannels : sheetTelvirixInputChannels;

        /// <summary>
        /// Turning off the default cursors lets the text cursor made by SetDragCursor show during
        /// the drag.
        /// </summary>
        private void AsioProfileSettingsDialog_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            e.UseDefaultCursors = false;
        }

        /// <summary>
        /// tag.Equals decides each match, so the tag type's own equality applies rather than
        /// reference identity.
        /// </summary>
        private static bool SheetContainsTag(SheetView sheet, object tag)
        {
            if (tag == null)
                return false;
            return sheet.Rows.Cast<Row>().Any(row => tag.Equals(row.Tag));
        }

        /// <summary>
        /// Runs repeatedly while the drag lasts. While _dragtag is set and the check passes, the
        /// cursor keeps showing the dragged channel names; otherwise the drag is cancelled.
        /// </summary>
        private void AsioProfileSettingsDialog_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            if (_dragtag != null && !SheetContainsTag(ActiveSheet, _dragtag))
            {
                SetDragCursor(_dragtag);
            }
            else
            {
                e.Action = DragAction.Cancel;
            }
        }

        // Creates a new cursor and adds the text from the _dragtag array item. 
        // This cursor is set as the system cursor if an Item is dragged
        private void SetDragCursor(List<ListViewItem> tag)
        {
            // If the current cursor was made by this method (its Tag is a drag list), it is reused
            // for the same list. Otherwise it is disposed before a new one is built, so each pass
            // does not leave a cursor handle behind.
            if (Cursor.Current?.Tag != null && Cursor.Current.Tag is List<ListViewItem>)
            {
                if (Cursor.Current.Tag == tag)
                    return;
                Cursor.Current.Dispose();
            }

            // A null list restores the default cursor.
            if (tag == null)
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            using (var gr = CreateGraphics())
            {
                var sb = new StringBuilder();
                foreach (var item in tag)
                {
                    var ch = (ChannelInfo) item.Tag;
                    sb.AppendLine(ch.channelName);
                }

                var text = sb.ToString();

                // The bitmap is sized to the measured text, which has one line per dragged channel
                // name; GetHicon turns it into the cursor image, and the cursor's Tag records the
                // list for the reuse check above.
                var siz = gr.MeasureString(text, Font).ToSize();

                using (var bm = new Bitmap(siz.Width, siz.Height))
                {
                    using (var gr2 = Graphics.FromImage(bm))
                        gr2.DrawString(text, Font, Brushes.Black, 0, 0);
                    Cursor.Current = new Cursor(bm.GetHicon()) {Tag = tag};
                }
            }
        }

        /// <summary>
        /// A drop only writes the grid back: OnDragOver has already rewritten the row Tags into the
        /// previewed order, so UpdateMappedChannels commits that order. A drop with no data, with
        /// effect None or without the list-item data type does nothing.
        /// </summary>
        private void OnDragDrop(DragEventArgs e, SheetView sheet)
        {
            if (e.Data == null) return;
            if (e.Effect == DragDropEffects.None) return;

            // Check can drop _dragtag 
            if (e.Data.GetDataPresent(typeof(List<ListViewItem>)))
            {
                UpdateMappedChannels(sheet);
            }
        }

        private void spreadInputChannels_DragDrop(object sender, DragEventArgs e)
        {
            OnDragDrop(e, sheetTelvirixInputChannels);
        }

        private void spreadInputChannels_DragOver(object sender, DragEventArgs e)
        {
            // Drag-over events without data leave the preview untouched.
            if (e.Data != null)
            {
                OnDragOver(e, spreadInputChannels, _profile.InputChannels);
            }
        }

        /// <summary>
        /// Leaving the grid without dropping undoes the preview by restoring every row from the
        /// mapped array.
        /// </summary>
        private void spreadInputChannels_DragLeave(object sender, EventArgs e)
        {
            OnDragLeave(sheetTelvirixInputChannels, _profile.InputChannels);

        }

        private void spreadOutputChannels_DragDrop(object sender, DragEventArgs e)
        {
            OnDragDrop(e, sheetTelvirixOutputChannels);
        }

        private void spreadOutputChannels_DragOver(object sender, DragEventArgs e)
        {
            if (e.Data != null)
            {
                OnDragOver(e, spreadOutputChannels, _profile.OutputChannels);
            }
        }

        private void spreadOutputChannels_DragLeave(object sender, EventArgs e)
        {
            OnDragLeave(sheetTelvirixOutputChannels, _profile.OutputChannels);
        }

        /// <summary>
        /// Restores the rows from the stored mapping: it clears the highlights, resets each row's
        /// Tag and text to its slot's channel, marks missing channels again, and locks the rows
        /// while disconnected. The array is indexed by sheet row, so it must hold at least as many
        /// slots as the sheet has rows.
        /// </summary>
        private void OnDragLeave(SheetView sheet, AsioMappedChannelArray mapped)
        {
            FarpointCells.ClearHighlight(sheet);
            for (int i = 0; i < sheet.RowCount; ++i)
            {
                sheet.Rows[i].Tag = mapped[i].ChannelInfo;
                sheet.Cells[i, 0].Text = string.Empty;
                if (mapped[i].ChannelInfo != null)
                {
                    Cell cell = sheet.Cells[i, 0];
                    cell.Text = mapped[i].ChannelInfo.channelName;
                    if (!mapped[i].ChannelPresent)
                    {
                        FarpointCells.SetErrorCell(cell, Resources.AsioChannelNotPresent);
                    }
                }
                sheet.Rows[i].Locked = !_asioSettings.IsConnected;
            }
        }
        
        /// <summary>
        /// Shows a live preview of the drop. It lists the present mapped channels, then inserts the
        /// dragged channels at the row under the pointer, or appends them when the pointer is past
        /// the list. The result is written into the row Tags and text so that a drop can commit it.
        /// For example, with mapped [A, B, C] and [X] dragged over row 1, the rows show A, X, B, C.
        /// Channels whose ChannelPresent is false are left out of the preview.
        /// </summary>
        private void OnDragOver(DragEventArgs e, DalleVex.Common.Controls.APSpread spread, AsioMappedChannelArray array)
        {
            // Provide feedback to source you can allow drop.
            e.Effect = DragDropEffects.Copy;

            // Get the mouse position
            Point p = spread.PointToClient(new Point(e.X, e.Y));

            // The cell hit test uses client coordinates, which is why the screen coordinates from
            // the event go through PointToClient first.
            SpreadView root = spread.GetRootWorkbook();
            CellRange range = root.GetCellFromPixel(p.X, p.Y);

            SheetView sheet = spread.ActiveSheet;
            var mapped = new List<ChannelInfo>(array.Where(m => m.ChannelPresent).Select((c) => c.ChannelInfo));

            var dragItems = e.Data.GetData(typeof(List<ListViewItem>)) as List<ListViewItem>;
            if (dragItems == null)
                return;

            // If past the last row, draw it as if it were dropped at the end.
            if (range.Row >= mapped.Count)
            {
                mapped.AddRange(dragItems.Select(d => (ChannelInfo)d.Tag));
            }
            else if (range.Row > -1)
            {
                mapped.InsertRange(range.Row, dragItems.Select(d => (ChannelInfo) d.Tag));
            }
        
            // Taken from the row Tags before this pass rewrites them.
            int firstEmptyRow = FindFirstEmptyRow(sheet);
            for (int i = 0; i < sheet.RowCount; ++i)
            {
                ChannelInfo info = (mapped.Count > i) ? mapped[i] : null;
                sheet.Rows[i].Tag = info;
                string text = info != null ? info.channelName : string.Empty;
                sheet.Cells[i, 0].Text = text;
            }
        
            // Highlighting happens only when the pointer is over a row before the first empty one,
            // and it selects as many rows as are being dragged.
            if (range.Row > -1 && range.Row < firstEmptyRow)
            {
                sheet.ClearSelection();
                sheet.AddSelection(range.Row, 0, dragItems.Count, 1);
                FarpointCells.HighlightCells(sheet, range.Row, 0, dragItems.Count, 1, Font);
            }
        }

        /// <summary>
        /// Each move handler reorders its grid and then refreshes only that grid's buttons.
        /// </summary>
        private void toolStripButtonMoveUpIn_Click(object sender, EventArgs e)
        {
            MoveRange(sheetTelvirixInputChannels, true);
            EnableDisableInButtons();
        }

        private void toolStripButtonMoveUpOut_Click(object sender, EventArgs e)
        {
            MoveRange(sheetTelvirixOutputChannels, true);
            EnableDisableOutButtons();
        }

        private void toolStripButtonMoveDownIn_Click(object sender, EventArgs e)
        {
            MoveRange(sheetTelvirixInputChannels, false);
            EnableDisableInButtons();
        }

        private void toolStripButtonMoveDownOut_Click(object sender, EventArgs e)
        {
            MoveRange(sheetTelvirixOutputChannels, false);
            EnableDisableOutButtons();
        }

        /// <summary>
        /// Shifts the selected block by one row. Moving up moves the row above the block to the
        /// block's last index; moving down moves the row below the block to its first index. The
        /// new order is then written back and the block is reselected at its new top. For example,
        /// with rows 2–4 selected, moving up puts row 1 at index 4 and the block becomes rows 1–3.
        /// UpdateButtonEnabledStates keeps these buttons off at the edges.
        /// </summary>
        private void MoveRange(SheetView sheet, bool up)
        {
            int firstSelected = GetFirstSelectedRowIndex(sheet);
            int lastSelected = GetLastSelectedRowIndex(sheet);
            int newIndex = up ? (firstSelected - 1) : (firstSelected + 1);
            int selectionRows = lastSelected - firstSelected + 1;
            if (up)
                sheet.MoveRow(firstSelected - 1, lastSelected, true);
            else
                sheet.MoveRow(lastSelected + 1, firstSelected, true);
            UpdateMappedChannels(sheet);
            sheet.AddSelection(newIndex, 0, selectionRows, 1);
            HighlightSelection(sheet, sheet.GetSelection(0));
        }

        private void toolStripButtonDeleteIn_Click(object sender, EventArgs e)
        {
            DeleteSelection(sheetTelvirixInputChannels, _profile.InputChannels);
            EnableDisableInButtons();
        }

        private void toolStripButtonDeleteOut_Click(object sender, EventArgs e)
        {
            DeleteSelection(sheetTelvirixOutputChannels, _profile.OutputChannels);
            EnableDisableOutButtons();
        }

        /// <summary>
        /// Clears the Tag of each selected row and writes the grid back, so the remaining channels
        /// close up; for example, rows [A, B, C, D] with rows 1–2 selected become [A, D]. If an
        /// APException is thrown, it is reported and the grid is rebuilt from the array, which puts
        /// back the cleared Tags.
        /// </summary>
        private void DeleteSelection(SheetView sheet, AsioMappedChannelArray array)
        {
            try
            {
                int firstSelected = GetFirstSelectedRowIndex(sheet);
                int lastSelected = GetLastSelectedRowIndex(sheet);
                int selectionRows = lastSelected - firstSelected + 1;

                for (int i = 0; i < selectionRows; ++i)
                {
                    sheet.Rows[firstSelected + i].Tag = null;
                }
                 
                UpdateMappedChannels(sheet);
            }
            catch (APException exception)
            {
                ErrorService.ReportError(exception);
                LoadChannelGrid(sheet, array);
            }
        }

        /// <summary>
        /// Highlights the whole selected row span in column 0, or clears the highlighting when the
        /// range is not valid for the sheet.
        /// </summary>
        private void HighlightSelection(SheetView sheet, CellRange range)
        {
            if (range.IsValidRange(sheet))
                FarpointCells.HighlightCells(sheet, range.Row, 0, range.RowCount, 1, Font);
            else
                FarpointCells.ClearHighlight(sheet);
        }

        private void spreadOutputChannels_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            EnableDisableOutButtons();
            HighlightSelection(sheetTelvirixOutputChannels, e.Range);
        }

        private void spreadInputChannels_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            EnableDisableInButtons();
            HighlightSelection(sheetTelvirixInputChannels, e.Range);
        }

        /// <summary>
        /// All three buttons are off when there is no active row or auto-map is on; otherwise they
        /// follow the selection rules in UpdateButtonEnabledStates.
        /// </summary>
        private void EnableDisableInButtons()
        {
            if (sheetTelvirixInputChannels.ActiveRow == null || _profile.AutoMap)
            {
                toolStripButtonMoveUpIn.Enabled = false;
                toolStripButtonMoveDownIn.Enabled = false;
                toolStripButtonDeleteIn.Enabled = false;
            }
            else
            {
                UpdateButtonEnabledStates(toolStripButtonMoveUpIn, toolStripButtonMoveDownIn, toolStripButtonDeleteIn, sheetTelvirixInputChannels);
            }
        }

        private void EnableDisableOutButtons()
        {
            if (sheetTelvirixOutputChannels.ActiveRow == null || _profile.AutoMap)
            {
                toolStripButtonMoveUpOut.Enabled = false;
                toolStripButtonMoveDownOut.Enabled = false;
                toolStripButtonDeleteOut.Enabled = false;
            }
            else
            {
                UpdateButtonEnabledStates(toolStripButtonMoveUpOut, toolStripButtonMoveDownOut, toolStripButtonDeleteOut, sheetTelvirixOutputChannels);
            }
        }

        /// <summary>
        /// Up needs a selection that does not start at row 0 and a filled active row. Down needs
        /// the selection to end before the last filled row. Delete needs a filled active row and
        /// more than one non-empty row. For example, with rows 0–3 filled and row 3 selected, Up is
        /// on and Down is off, because 3 &lt; 3 is false.
        /// </summary>
        private void UpdateButtonEnabledStates(ToolStripButton moveUp, ToolStripButton moveDown, ToolStripButton delete, SheetView currentSheet)
        {
            int firstSelected = GetFirstSelectedRowIndex(currentSheet);
            int lastSelected = GetLastSelectedRowIndex(currentSheet);
            int lastRow = FindFirstEmptyRow(currentSheet) - 1;
            moveUp.Enabled = (firstSelected > 0) && (currentSheet.ActiveRow.Tag != null);
            moveDown.Enabled = lastSelected < lastRow;
            delete.Enabled = (currentSheet.ActiveRow.Tag != null) && (currentSheet.NonEmptyRowCount > 1);
        }

        private void AsioProfileSettingsDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the window placement globally under the key that OnLoad reads.
            WindowUtilities.SaveWindowPreferences(this, "AsioProfileSettingsDialog", PreferencesType.Global);
        }

        private void buttonControlPanel_Click(object sender, EventArgs e)
        {
            _profile.OpenControlPanel();
        }

        private void buttonHelp_Click(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        private void listViewOutputChannels_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetEnabledControls();
        }

        private void listViewInputChannels_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetEnabledControls();
        }

        private void toolStripButtonRefreshDevice_Click(object sender, EventArgs e)
        {
            // Both refresh buttons and the connect button only call Reset(true); the dialog does
            // not reload itself here.
            _profile.Reset(true);
        }
        private void buttonConnect_Click(object sender, EventArgs e)
        {
            _profile.Reset(true);
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Closes only when the caller's direction matches _isInput, so a request for the other
        /// direction leaves the dialog open.
        /// </summary>
        public void MaybeClose(bool isInput)
        {
            if (isInput == _isInput)
                Close();
        }
        #endregion

        /// <summary>
        /// After the components are disposed, the dialog detaches from the profile and from both
        /// settings events, so neither keeps this dialog reachable; the shared read-only cell type
        /// is released last.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();

                DisconnectSettings();
                _asioSettings.ActiveDeviceChanged -= profile_ActiveDeviceChanged;
                _asioSettings.ActiveDeviceStatusChanged -= _profile_IsValidChanged;
                _asioSettings = null;
                _readonlyText.Dispose();
            }
            base.Dispose(disposing);
        }
    }
    #endregion
}
