/*
 * Shows known Bluetooth devices in a sortable details list and offers pairing, connecting,
 * clearing, copying and per-profile actions for the selected row through a toolbar and a context
 * menu. Connect(settings, monitorModel, controlsType) subscribes to the settings events and builds
 * the list. Each row's Tag carries its BTDeviceInfo, and the handlers read it back from the first
 * selected row. UpdateDeviceList rebuilds every row and then calls ResizeColumns and
 * EnableButtons, while the menu Opening handlers refresh enabled states only as a menu opens. A
 * single set of action menu items is moved back and forth between the toolbar dropdown and the
 * context menu, because a ToolStripItem belongs to one owner at a time. The sort key and direction
 * are kept in system preferences.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Reactive.Concurrency;
using System.Text;
using System.Windows.Forms;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using DalleVex.API;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Dialogs;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.Services;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Bluetooth;
using DalleVex.FenmeVio.UserModel.Monitors;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.AppServices;
using DalleVex.Common;
using DalleVex.Common.Controls;
using DalleVex.Core;

namespace DalleVex.FenmeVio.Dialogs
{
    internal class BluetoothSettingsDeviceListControl : UserControl
    {
        /// <summary>
        /// Picks which toolbar groups are shown. ConnectVisible is true for PairAndConnect and All,
        /// and ActionsVisible only for All. Connect(IEnumerable) forces DeviceListOnly and also
        /// hides the whole toolbar.
        /// </summary>
        public enum ControlsType
        {
            PairingOnly,
            PairAndConnect,
            DeviceListOnly,
            All
        }

        /// <summary>
        /// Set only by the three-argument Connect. EnableButtons, LoadConnectMenu, UpdateDeviceList
        /// and every command handler dereference it, so that overload must run before any of them.
        /// Dispose sets it back to null after unsubscribing.
        /// </summary>
        private BluetoothSettings _settings;
        /// <summary>
        /// Used only for the tooltip text of connected rows. SetItemTooltip checks it for null, so
        /// a null value just leaves the tooltips empty.
        /// </summary>
        private BluetoothMonitorModel _monitorModel;
        /// <summary>
        /// Defaults to PairingOnly, the enum's first member, until a Connect overload assigns it.
        /// </summary>
        private ControlsType _controlsType;

        /// <summary>
        /// Positions in listView1.Columns and in each row's SubItems. CreateListViewItem adds the
        /// sub-items in this same order, and InitializeComponent adds the headers in this order
        /// too. Reordering one of them without the others makes the sorter and the notes
        /// double-click read the wrong column.
        /// </summary>
        private const int ColumnName = 0;
        private const int ColumnAddress = 1;
        private const int ColumnClass = 2;
        private const int ColumnPaired = 3;
        private const int ColumnStatus = 4;
        private const int ColumnNotes = 5;

        /// <summary>
        /// Indexes into imageList1, whose key names are set in InitializeComponent: 0 blank, 1 not
        /// connected, 2 connected, 3 arrow down, 4 arrow up. A column that is not the sort key gets
        /// index 0, the blank image.
        /// </summary>
        private const int ImgSortDown = 3;
        private const int ImgSortUp = 4;
        private const int ImgNotConnected = 1;
        private const int ImgConnected = 2;

        private IContainer components;
        private Panel panelInquiryTable;
        private AlternatingRowColorListView listView1;
        private DalleVex.Components.ImageManager imageManager1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private DalleVex.Components.APContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem clearPairedDevicesToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem pairToolStripMenuItem;
        private ToolStripMenuItem removePairedDeviceToolStripMenuItem;
        private ToolStripMenuItem connectToolStripMenuItem;
        private ToolStripMenuItem disconnectToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorConnect;
        private ToolStripMenuItem copyBluetoothAddressToolStripMenuItem;
        private ToolStripMenuItem copyLinkKeyToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem editNotesToolStripMenuItem;
        private ImageList imageList1;
        private DalleVex.Components.APToolStrip apToolStrip1;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripButton toolStripButtonPair;
        private ToolStripButton toolStripButtonRemoveDevice;
        private ToolStripDropDownButton toolStripDropDownButtonConnect;
        private ToolStripButton toolStripButtonDisconnect2;
        private ToolStripSeparator toolStripSeparatorActions;
        private ToolStripDropDownButton toolStripDropDownButtonActions;
        private ToolStripMenuItem getFriendlyNameToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorGetFriendlyName;
        private ToolStripMenuItem a2DPSourceToolStripMenuItem;
        private ToolStripMenuItem startStreamingToolStripMenuItem;
        private ToolStripMenuItem stopStreamingToolStripMenuItem;
        private ToolStripMenuItem hFPAudioGatewayToolStripMenuItem;
        private ToolStripMenuItem hfpAgOpenSCOToolStripMenuItem;
        private ToolStripMenuItem hfpAgDialToolStripMenuItem;
        private ToolStripMenuItem hfpAgRingToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator7;
        private ToolStripMenuItem hfpAgCloseSCOToolStripMenuItem;
        private ToolStripMenuItem hfpAgHangupToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator8;
        private ToolStripMenuItem hfpAgATCommandToolStripMenuItem;
        private ToolStripMenuItem hSPAudioGatewayToolStripMenuItem;
        private ToolStripMenuItem hspAgOpenSCOToolStripMenuItem;
        private ToolStripMenuItem hspAgCloseSCOToolStripMenuItem;
        private ToolStripMenuItem hspAgRingToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator9;
        private ToolStripMenuItem hspAgATCommandToolStripMenuItem;
        private ToolStripMenuItem a2DPSinkAVRCPToolStripMenuItem;
        private ToolStripMenuItem aVRCPToolStripMenuItem;
        private ToolStripMenuItem hFPHandsFreeToolStripMenuItem;
        private ToolStripMenuItem hfpHfAnswerToolStripMenuItem;
        private ToolStripMenuItem hfpHfRejectCallToolStripMenuItem;
        private ToolStripMenuItem hfpHfHangupToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator10;
        private ToolStripMenuItem hfpHfOpenSCOToolStripMenuItem;
        private ToolStripMenuItem hfpHfCloseSCOToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator11;
        private ToolStripMenuItem hfpHfATCommandToolStripMenuItem;
        private ToolStripMenuItem hSPHeadsetToolStripMenuItem;
        private ToolStripMenuItem hspHsbuttonToolStripMenuItem;
        private ToolStripMenuItem hspHsOpenSCOToolStripMenuItem;
        private ToolStripMenuItem hspHsCloseSCOToolStripMenuItem;
        private ToolStripMenuItem hspHsATCommandToolStripMenuItem;
        private ToolStripSeparator toolStripSeparatorCopy;
        private ToolStripDropDownButton toolStripDropDownButtonCopy;
        private ToolStripMenuItem bluetoothAddressToolStripMenuItem;
        private ToolStripMenuItem linkKeyToolStripMenuItem;
        private ErrorProvider errorProvider1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem avrcpTargetToolStripMenuItem;
        private ToolStripMenuItem clearAllDevicesToolStripMenuItem1;
        private ToolStripMenuItem clearPairedDevicesToolStripMenuItem1;
        private ToolStripMenuItem clearUnpairedDevicesToolStripMenuItem1;
        private ToolStripDropDownButton toolStripDropDownButtonClearDeviceList;
        private ToolStripMenuItem clearAllDevicesToolStripMenuItem;
        private ToolStripMenuItem clearPairedDevicesToolStripMenuItem2;
        private ToolStripMenuItem clearUnpairedDevicesToolStripMenuItem;
        private ToolStripMenuItem copyDeviceNameToolStripMenuItem;
        private ToolStripMenuItem copyDeviceNameToolStripMenuItem1;

        /// <summary>
        /// Snapshot of the actions dropdown's items, taken in Connect while they still sit in the
        /// toolbar. Because ToolStripItem.Owner is single, inserting these into the context menu
        /// removes them from the dropdown, and the dropdown's opening handler moves them back. This
        /// list is how both sides find the same items again.
        /// </summary>
        private readonly List<ToolStripItem> _actionMenuItems = new List<ToolStripItem>();

        /// <summary>
        /// Sets up the designer controls and then swaps the error provider's icon for the shared
        /// warning icon. No data is shown until a Connect overload runs.
        /// </summary>
        public BluetoothSettingsDeviceListControl()
        {
            InitializeComponent();
            errorProvider1.Icon = StaticResources.Warning;
        }

        /// <summary>
        /// List-only mode. It hides the toolbar and applies the stored sort order but adds no rows.
        /// _settings stays null here, so the context menu cancels itself on opening.
        /// </summary>
        public void Connect(IEnumerable<BTDeviceInfo> deviceList)
        {
            _controlsType = ControlsType.DeviceListOnly;
            apToolStrip1.Visible = false;

            InitSorting();
        }

        /// <summary>
        /// Subscribes to four settings events. ConnectedDeviceChanged shares the device-list
        /// handler, so a change of connected device also rebuilds the rows. UpdateDeviceList(true)
        /// runs before LoadConnectMenu and EnableButtons, so the connected device is already
        /// selected when the buttons are enabled. Dispose removes the same four subscriptions.
        /// </summary>
        public void Connect(BluetoothSettings settings, BluetoothMonitorModel monitorModel, ControlsType controlsType = ControlsType.All)
        {
            _settings = settings;
            _settings.ProfilesChanged += SettingsOnProfilesChanged;
            _settings.DeviceListChanged += settings_DeviceListChanged;
            _settings.ConnectedDeviceChanged += settings_DeviceListChanged;
            _settings.ConnectedStateChanged += SettingsOnConnectedStateChanged;
            _monitorModel = monitorModel;

            _controlsType = controlsType;

            InitSorting();

            // The snapshot must be taken before the context menu opens for the first time. After
            // that these items may belong to the context menu instead of the dropdown.
            foreach (ToolStripItem item in toolStripDropDownButtonActions.DropDownItems)
            {
                _actionMenuItems.Add(item);
            }

            UpdateDeviceList(true);
            LoadConnectMenu();
            EnableButtons();
        }

        /// <summary>
        /// Reads the same two preferences as the column-click handler, with both defaulting to
        /// true. Example: byName=true and ascending=true put image 3 on the Name header and the
        /// blank image 0 on Address, and install a name-ascending sorter.
        /// </summary>
        private void InitSorting()
        {
            bool sortByName = SystemPreferences.Instance.GetNamedItemPreferenceBool("Bluetooth", "SortByName", true);
            bool sortAsc = SystemPreferences.Instance.GetNamedItemPreferenceBool("Bluetooth", "SortAscending", true);
            // Nested conditional: only the column that is the sort key gets an arrow, down (3) for
            // ascending and up (4) for descending, and the other column gets the blank image 0.
            listView1.Columns[ColumnName].ImageIndex = sortByName ? sortAsc ? ImgSortDown : ImgSortUp : 0;
            listView1.Columns[ColumnAddress].ImageIndex = !sortByName ? sortAsc ? ImgSortDown : ImgSortUp : 0;
            // Assigning a new ListViewItemSorter re-sorts the existing rows. Because Sorting is
            // Ascending in InitializeComponent, rows added later are inserted in sorted order as
            // well.
            listView1.ListViewItemSorter = new ListViewSorter(sortByName, sortAsc);
        }

        /// <summary>
        /// Only a connected row with a monitor model gets a tooltip, and the same text is built for
        /// every connected row. It holds one "Name - Value" line per monitor item, with line breaks
        /// only between entries. Example: items A=1 and B=2 give "A - 1", a new line, then "B - 2".
        /// Any other row has its tooltip cleared, so a row that disconnects loses its old text.
        /// </summary>
        private void SetItemTooltip(ListViewItem lvi)
        {
            var btInfo = lvi.Tag as BTDeviceInfo;

            if (btInfo != null && btInfo.Connected && _monitorModel != null)
            {
                var sb = new StringBuilder();
                var monitorItems = _monitorModel.MonitorItems;

                foreach (var mm in monitorItems)
                {
                    if (sb.Length > 0)
                        sb.AppendLine();
                    sb.AppendFormat("{0} - {1}", mm.Name, mm.Value); // Do not translate.
                }

                lvi.ToolTipText = sb.ToString();
            }
            else
            {
                lvi.ToolTipText = String.Empty;
            }
        }

        /// <summary>
        /// A change in connection state only refreshes the tooltips in place. Rows, icons and the
        /// Paired and Status texts are not rebuilt here.
        /// </summary>
        private void SettingsOnConnectedStateChanged(object sender, EventArgs eventArgs)
        {
            foreach (ListViewItem item in listView1.Items)
            {
                SetItemTooltip(item);
            }
        }

        /// <summary>
        /// Passes false so the current selection is kept by address instead of jumping to the
        /// connected device.
        /// </summary>
        private void settings_DeviceListChanged(object sender, EventArgs e)
        {
            UpdateDeviceList(false);
        }

        /// <summary>
        /// A change of profiles alters both which connect items exist and whether pairing or
        /// clearing is allowed, so both are rebuilt here.
        /// </summary>
        private void SettingsOnProfilesChanged(object sender, EventArgs eventArgs)
        {
            LoadConnectMenu();
            EnableButtons();
        }
        /// <summary>
        /// Rebuilds the toolbar Connect dropdown from _settings.ProfileSet. The HFP sets add A2dp,
        /// Avrcp, Hfp and HfpHf, and the HSP sets add A2dp, Avrcp, Hfp and Hsp. NoneProfileSet
        /// leaves the dropdown empty, and an unlisted value throws. EnableConnectItems later casts
        /// each item's Tag to BluetoothConnectProfile, so every item added here has to carry that
        /// Tag.
        /// </summary>
        private void LoadConnectMenu()
        {
            Utility.ClearToolStripItems(toolStripDropDownButtonConnect.DropDownItems, Utility.ConnectToBluetoothDevice, null, null);

            //Always show all the profiles that are enabled in the settings. If we are not sure that the device supports it,
            //the user can try anyway and get an error or it might be successful this time.
            switch (_settings.ProfileSet)
            {
                case BluetoothProfileSet.NoneProfileSet:
                    break;
                case BluetoothProfileSet.A2dpSource_HfpAudioGateway:
                case BluetoothProfileSet.A2dpSink_HfpHandsFree:
                    Utility.AddBluetoothConnectItem(toolStripDropDownButtonConnect.DropDownItems, BluetoothConnectProfile.A2dp);
                    Utility.AddBluetoothConnectItem(toolStripDropDownButtonConnect.DropDownItems, BluetoothConnectProfile.Avrcp);
                    Utility.AddBluetoothConnectItem(toolStripDropDownButtonConnect.DropDownItems, BluetoothConnectProfile.Hfp);
                    Utility.AddBluetoothConnectItem(toolStripDropDownButtonConnect.DropDownItems, BluetoothConnectProfile.HfpHf);
                    break;
                case BluetoothProfileSet.A2dpSource_HspdAudioGateway:
                case BluetoothProfileSet.A2dpSink_HspHeadset:
                    Utility.AddBluetoothConnectItem(toolStripDropDownButtonConnect.DropDownItems, BluetoothConnectProfile.A2dp);
                    Utility.AddBluetoothConnectItem(toolStripDropDownButtonConnect.DropDownItems, BluetoothConnectProfile.Avrcp);
                    Utility.AddBluetoothConnectItem(toolStripDropDownButtonConnect.DropDownItems, BluetoothConnectProfile.Hfp);
                    Utility.AddBluetoothConnectItem(toolStripDropDownButtonConnect.DropDownItems, BluetoothConnectProfile.Hsp);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// With no rows, all columns share the width left over after the icon. Example: client
        /// width 600 and 16-pixel images give (600 - 20) / 6 = 96 each. With rows, Name and Address
        /// are fitted to their content and the other four split the rest. BeginUpdate and EndUpdate
        /// enclose both paths so the columns are redrawn once.
        /// </summary>
        private void ResizeColumns()
        {
            listView1.BeginUpdate();
            if (listView1.Items.Count == 0)
            {
                int columnWidth = (listView1.ClientSize.Width - (imageList1.ImageSize.Width + 4)) / listView1.Columns.Count; //The client size does not include the image size, so
                // 4 is an extra buffer for the spacing between the image and the text. In the settings dialog, the scrollbar takes off a little more but we can't access it from here,
                // so just live with it.
                for (int index = 0; index < listView1.Columns.Count; index++)
                {
                    listView1.Columns[index].Width = columnWidth;
                }

            }
            else
            {
                Utility.AutoSizeListViewColumn(listView1, ColumnName);
                Utility.AutoSizeListViewColumn(listView1, ColumnAddress);

                // Example: width 600, image 16, Name 150 and Address 120 give 600 - 20 - 150 - 120
                // = 310, and 310 / 4 = 77 for each remaining column. Integer division leaves the
                // last 2 pixels unassigned. If Name and Address already fill the width,
                // fillerWidth goes negative.
                int fillerWidth = listView1.ClientSize.Width -
                                  (imageList1.ImageSize.Width + 4) - //the image size and some spacing for padding
                                  listView1.Columns[ColumnAddress].Width - listView1.Columns[ColumnName].Width;
                int others = fillerWidth / (listView1.Columns.Count - 2);
                for (int index = 2; index < listView1.Columns.Count; index++)
                {
                    listView1.Columns[index].Width = others;
                }
            }
            listView1.EndUpdate();
        }

        /// <summary>
        /// Builds a row whose sub-items follow the Column constants: name as the main text, then
        /// address, class, paired text, localized status and notes. An empty class shows the
        /// unknown text, and null notes become an empty string. The icon is 2 for a connected
        /// device and 1 otherwise, and Tag holds devInfo for the handlers and the sorter. It is
        /// internal static, so it reads no instance state.
        /// </summary>
        internal static ListViewItem CreateListViewItem(BTDeviceInfo devInfo)
        {
            int imageIndex = devInfo.Connected ? ImgConnected : ImgNotConnected;
            var item = new ListViewItem(devInfo.FriendlyName) { ImageIndex = imageIndex, Tag = devInfo };
            item.SubItems.Add(devInfo.Addr.ToString());

            string deviceClass = string.IsNullOrEmpty(devInfo.DeviceClass) ? Resources.DeviceClassUnknown : devInfo.DeviceClass;
            item.SubItems.Add(deviceClass);

            string paired = devInfo.Paired ? Resources.BTDevice_Paired : Resources.BTDevice_NotPaired;
            item.SubItems.Add(paired);

            item.SubItems.Add(ResourceService.GetString(devInfo.Status));

            string notes = string.IsNullOrEmpty(devInfo.Notes) ? string.Empty : devInfo.Notes;
            item.SubItems.Add(notes);

            return item;
        }

        /// <summary>
        /// Rebuilds every row from _settings.DeviceList. The selected device is read before Clear,
        /// which would drop it. With selectConnectedDevice, selection follows each device's
        /// Connected flag. Otherwise the row whose address equals the old selection is selected
        /// again, so a device that was removed simply ends up unselected.
        /// </summary>
        private void UpdateDeviceList(bool selectConnectedDevice)
        {
            int index = listView1.SelectedIndices.Count > 0 ? listView1.SelectedIndices[0] : -1;
            var devInfo = index == -1 ? null : (BTDeviceInfo) listView1.Items[index].Tag;

            listView1.Items.Clear();

            foreach (BTDeviceInfo info in _settings.DeviceList)
            {
                var item = CreateListViewItem(info);
                SetItemTooltip(item);
                listView1.Items.Add(item);

                if (selectConnectedDevice)
                {
                    item.Selected = info.Connected;
                }
                else if (devInfo != null && devInfo.Addr == info.Addr)
                {
                    item.Selected = true;
                }
            }


            // Scrolling is done only when something was selected before the rebuild. A fresh build
            // that merely selects the connected device does not scroll to it.
            if (devInfo != null)
            {
                if (listView1.SelectedItems.Count > 0)
                    listView1.SelectedItems[0].EnsureVisible();
            }

            // Columns are resized after the rows are filled, because the auto-size path measures
            // the content, and the buttons are enabled against the new selection.
            ResizeColumns();
            EnableButtons();
        }


        /// <summary>
        /// Clears the whole device list only after the user confirms with Yes, then rebuilds the
        /// rows while keeping the selection by address. Both "clear all" menu items, on the toolbar
        /// and in the context menu, use this handler.
        /// </summary>
        private void toolStripButtonClearList_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.ConfirmClearPairList, Resources.ClearPairListTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                DialogResult.Yes)
            {
                _settings.ClearDeviceList();
                UpdateDeviceList(false);
            }

        }

        /// <summary>
        /// Shared by the toolbar disconnect button and the context menu item. An APException is
        /// reported and the list is refreshed anyway, while other exception types propagate.
        /// </summary>
        private void toolStripButtonDisconnect_Click(object sender, EventArgs e)
        {
            try
            {
                _settings.Disconnect();
            }
            catch (APException errorService)
            {
                ErrorService.ReportError(errorService);
            }

            UpdateDeviceList(false);
        }

        /// <summary>
        /// Buttons are updated before listeners are notified, so a handler of SelectedDeviceChanged
        /// already sees the new enabled states.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            EnableButtons();
            if (SelectedDeviceChanged != null)
                SelectedDeviceChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Maps each ControlsType to whether the connect and disconnect controls are shown. A value
        /// outside the enum throws.
        /// </summary>
        private bool ConnectVisible
        {
            get
            {
                switch (_controlsType)
                {
                    case ControlsType.PairingOnly:
                    case ControlsType.DeviceListOnly:
                        return false;
                    case ControlsType.PairAndConnect:
                    case ControlsType.All:
                        return true;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }
        }

        private bool ActionsVisible => _controlsType == ControlsType.All;

        /// <summary>
        /// device is null when nothing is selected or when no profile set is active, which disables
        /// every per-device control in both cases. Connect and Remove also require the device to be
        /// paired. Disconnect depends only on whether any device is connected, not on the
        /// selection. Tag of the Connect dropdown is set to the selected device for use by its
        /// items.
        /// </summary>
        private void EnableButtons()
        {
            var device = listView1.SelectedItems.Count > 0 && _settings.ProfileSet != BluetoothProfileSet.NoneProfileSet ? (BTDeviceInfo) listView1.SelectedItems[0].Tag : null;

            toolStripDropDownButtonConnect.Visible = ConnectVisible;
            toolStripDropDownButtonConnect.Enabled = device != null && device.Paired;
            toolStripDropDownButtonConnect.Tag = device;

            connectToolStripMenuItem.Visible = ConnectVisible;
            disconnectToolStripMenuItem.Visible = ConnectVisible;

            toolStripButtonDisconnect2.Visible = ConnectVisible;
            toolStripButtonDisconnect2.Enabled = _settings.ConnectedDevice != BluetoothDevice.EmptyDevice;

            toolStripButtonPair.Enabled = _settings.ProfilesSetting.Active && _settings.ProfileSet != BluetoothProfileSet.NoneProfileSet;

            toolStripSeparatorCopy.Visible = ActionsVisible;
            toolStripDropDownButtonCopy.Visible = ActionsVisible;
            toolStripDropDownButtonCopy.Enabled = device != null;

            linkKeyToolStripMenuItem.Enabled = device != null && device.Paired;

            toolStripDropDownButtonClearDeviceList.Enabled = listView1.Items.Count > 0 && _settings.ProfileSet != BluetoothProfileSet.NoneProfileSet;

            toolStripButtonRemoveDevice.Enabled = device != null && device.Paired;

            toolStripSeparatorActions.Visible = ActionsVisible;
            toolStripDropDownButtonActions.Visible = ActionsVisible;
            toolStripDropDownButtonActions.Enabled = device != null;
            getFriendlyNameToolStripMenuItem.Enabled = device != null;

        }

        /// <summary>
        /// The null check on _settings comes before the indexing of _actionMenuItems, which is
        /// empty in list-only mode. If the action items are not in the context menu yet, they are
        /// inserted just after toolStripSeparatorConnect, followed by a new separator. Inserting
        /// them removes them from the toolbar dropdown, leaving only the placeholder there. Enabled
        /// states and the connect submenu are then recomputed for the current selection.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            if (_settings == null || _settings.ProfileSet == BluetoothProfileSet.NoneProfileSet)
            {
                e.Cancel = true; //No profiles are defined, show no menu
                return;
            }

            if (!contextMenuStrip1.Items.Contains(_actionMenuItems[0]))
            {
                int index = contextMenuStrip1.Items.IndexOf(toolStripSeparatorConnect) + 1;
                foreach (ToolStripItem item in _actionMenuItems)
                {
                    contextMenuStrip1.Items.Insert(index++, item);
                }
                contextMenuStrip1.Items.Insert(index, new ToolStripSeparator());

                toolStripDropDownButtonActions.DropDownItems.Add("Temp"); // This is just to force dependency checking when showing the menu.
            }

            var devInfo = listView1.SelectedItems.Count > 0 ? (BTDeviceInfo) listView1.SelectedItems[0].Tag : null;

            connectToolStripMenuItem.Enabled = devInfo != null && devInfo.Paired;
            disconnectToolStripMenuItem.Enabled = _settings.ConnectedDevice != BluetoothDevice.EmptyDevice;
            // Remove is hidden rather than disabled for unpaired devices, unlike the toolbar
            // button, which is disabled.
            removePairedDeviceToolStripMenuItem.Visible = devInfo != null && devInfo.Paired;
            copyLinkKeyToolStripMenuItem.Enabled = devInfo != null && devInfo.Paired;
            copyBluetoothAddressToolStripMenuItem.Enabled = devInfo != null;
            copyDeviceNameToolStripMenuItem.Enabled = devInfo != null;
            copyDeviceNameToolStripMenuItem1.Enabled = devInfo != null;
            clearPairedDevicesToolStripMenuItem.Enabled = listView1.Items.Count > 0;
            editNotesToolStripMenuItem.Enabled = devInfo != null;

            pairToolStripMenuItem.Enabled = _settings.ProfilesSetting.Active && _settings.ProfileSet != BluetoothProfileSet.NoneProfileSet;
            // The connect submenu is cleared on every opening and refilled only when a device is
            // selected, so with no selection it has no items.
            Utility.ClearToolStripItems(connectToolStripMenuItem.DropDownItems, Utility.ConnectToBluetoothDevice, null, null);
            connectToolStripMenuItem.Tag = devInfo;

            if (devInfo != null)
            {
                switch (_settings.ProfileSet)
                {
                    case BluetoothProfileSet.NoneProfileSet:
                        break;
                    case BluetoothProfileSet.A2dpSource_HfpAudioGateway:
                    case BluetoothProfileSet.A2dpSink_HfpHandsFree:
                        Utility.AddBluetoothConnectItem(connectToolStripMenuItem.DropDownItems, BluetoothConnectProfile.A2dp);
                        Utility.AddBluetoothConnectItem(connectToolStripMenuItem.DropDownItems, BluetoothConnectProfile.Avrcp);
                        Utility.AddBluetoothConnectItem(connectToolStripMenuItem.DropDownItems, BluetoothConnectProfile.Hfp);
                        Utility.AddBluetoothConnectItem(connectToolStripMenuItem.DropDownItems, BluetoothConnectProfile.HfpHf);
                        break;
                    case BluetoothProfileSet.A2dpSource_HspdAudioGateway:
                    case BluetoothProfileSet.A2dpSink_HspHeadset:
                        Utility.AddBluetoothConnectItem(connectToolStripMenuItem.DropDownItems, BluetoothConnectProfile.A2dp);
                        Utility.AddBluetoothConnectItem(connectToolStripMenuItem.DropDownItems, BluetoothConnectProfile.Avrcp);
                        Utility.AddBluetoothConnectItem(connectToolStripMenuItem.DropDownItems, BluetoothConnectProfile.Hfp);
                        Utility.AddBluetoothConnectItem(connectToolStripMenuItem.DropDownItems, BluetoothConnectProfile.Hsp);
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            UpdateActionsMenuItems();
        }

        /// <summary>
        /// Reads the live profile set and flags from the global Bluetooth state, not from
        /// _settings. Each profile set shows one A2DP submenu and one voice submenu. Example:
        /// A2dpSource_HfpAudioGateway shows A2DP Source and HFP Audio Gateway and hides the other
        /// four. Each submenu is enabled only while a device is connected.
        /// </summary>
        private void UpdateActionsMenuItems()
        {
            BluetoothKind bluetooth = OmManager.Instance.Statebase.Bluetooth;
            var currentProfileSet = bluetooth.Profiles.Value;
            var isDeviceConnected = _settings.IsConnected;

            a2DPSourceToolStripMenuItem.Visible = currentProfileSet == BluetoothProfileSet.A2dpSource_HfpAudioGateway ||
                currentProfileSet == BluetoothProfileSet.A2dpSource_HspdAudioGateway;
            a2DPSourceToolStripMenuItem.Enabled = isDeviceConnected;

            a2DPSinkAVRCPToolStripMenuItem.Visible = currentProfileSet == BluetoothProfileSet.A2dpSink_HfpHandsFree ||
                currentProfileSet == BluetoothProfileSet.A2dpSink_HspHeadset;
            a2DPSinkAVRCPToolStripMenuItem.Enabled = isDeviceConnected;

            hFPAudioGatewayToolStripMenuItem.Visible = currentProfileSet == BluetoothProfileSet.A2dpSource_HfpAudioGateway;
            hFPAudioGatewayToolStripMenuItem.Enabled = isDeviceConnected;

            hSPAudioGatewayToolStripMenuItem.Visible = currentProfileSet == BluetoothProfileSet.A2dpSource_HspdAudioGateway;
            hSPAudioGatewayToolStripMenuItem.Enabled = isDeviceConnected;

            hFPHandsFreeToolStripMenuItem.Visible = currentProfileSet == BluetoothProfileSet.A2dpSink_HfpHandsFree;
            hFPHandsFreeToolStripMenuItem.Enabled = isDeviceConnected;

            hSPHeadsetToolStripMenuItem.Visible = currentProfileSet == BluetoothProfileSet.A2dpSink_HspHeadset;
            hSPHeadsetToolStripMenuItem.Enabled = isDeviceConnected;

            // Start and Stop swap visibility on the streaming flag, so exactly one of them is
            // shown. Both are enabled only while A2DP is connected.
            startStreamingToolStripMenuItem.Visible = !bluetooth.IsA2dpStreamingStarted.Value;
            startStreamingToolStripMenuItem.Enabled = bluetooth.IsA2dpConnected.Value;
            stopStreamingToolStripMenuItem.Visible = bluetooth.IsA2dpStreamingStarted.Value;
            stopStreamingToolStripMenuItem.Enabled = bluetooth.IsA2dpConnected.Value;

            var canOpenSco = bluetooth.CanOpenSco.Value;
            hfpAgOpenSCOToolStripMenuItem.Enabled = canOpenSco;
            hspAgOpenSCOToolStripMenuItem.Enabled = canOpenSco;

            var canMakeCall = bluetooth.CanMakeCall.Value;
            hfpAgDialToolStripMenuItem.Enabled = canMakeCall;
            hfpAgRingToolStripMenuItem.Enabled = canMakeCall;
            hspAgRingToolStripMenuItem.Enabled = canMakeCall;

            var canCloseSco = bluetooth.CanCloseSco.Value;
            hfpAgCloseSCOToolStripMenuItem.Enabled = canCloseSco;
            hspAgCloseSCOToolStripMenuItem.Enabled = canCloseSco;


            // The AVRCP dialog item is enabled when either A2DP or AVRCP is connected.
            aVRCPToolStripMenuItem.Enabled = bluetooth.IsA2dpConnected.Value || bluetooth.IsAvrcpConnected.Value;

            hfpAgATCommandToolStripMenuItem.Enabled = bluetooth.IsHfpConnected.Value;

            hfpAgHangupToolStripMenuItem.Enabled = bluetooth.IsCall.Value;
            hfpHfHangupToolStripMenuItem.Enabled = bluetooth.IsCall.Value;

            hspHsbuttonToolStripMenuItem.Enabled = bluetooth.IsHspConnected.Value;

            var isCallRinging = bluetooth.IsCallRinging.Value;
            hfpHfAnswerToolStripMenuItem.Enabled = isCallRinging;
            hfpHfRejectCallToolStripMenuItem.Enabled = isCallRinging;

            hfpHfOpenSCOToolStripMenuItem.Enabled = canOpenSco;
            hspHsOpenSCOToolStripMenuItem.Enabled = canOpenSco;
            hfpHfCloseSCOToolStripMenuItem.Enabled = canCloseSco;
            hspHsCloseSCOToolStripMenuItem.Enabled = canCloseSco;
        }

        /// <summary>
        /// A double-click on the last sub-item, the Notes column, edits the notes. Anywhere else on
        /// an unpaired row it opens the pair dialog, and on a paired row outside Notes it does
        /// nothing. The cursor is converted to list client coordinates because GetSubItemAt expects
        /// them.
        /// </summary>
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            ListViewItem curItem = listView1.SelectedItems.Count > 0 ? listView1.SelectedItems[0] : null;

            if (curItem == null)
                return;

            var device = (BTDeviceInfo) curItem.Tag;

            if (device == null)
                return;

            Point cursorPos = listView1.PointToClient(Cursor.Position);
            ListViewItem.ListViewSubItem subitem = curItem.GetSubItemAt(cursorPos.X, cursorPos.Y);

            if (subitem != null && curItem.SubItems.IndexOf(subitem) == curItem.SubItems.Count - 1)
            {
                EditNotes(device);
            }
            else if (!device.Paired)
            {
                PairDevice(device);
            }
        }

        private void editNotesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Indexes the first selected row without a count check. The menu item is enabled only
            // when a device is selected.
            EditNotes((BTDeviceInfo) listView1.SelectedItems[0].Tag);
        }

        /// <summary>
        /// A null result from InputBox means the dialog was cancelled, and nothing is stored. Any
        /// exception, from the dialog or from the state update, is wrapped as an EditNotes error
        /// and reported rather than rethrown.
        /// </summary>
        private void EditNotes(BTDeviceInfo devInfo)
        {
            try
            {
                if (devInfo != null)
                {
                    string notes = InputForm.InputBox(Resources.DeviceNotesLabel, Resources.DeviceNotesTitle, false, devInfo.Notes);
                    if (notes == null)
                        return;

                    OmManager.Instance.Statebase.Bluetooth.UpdateDeviceNotes(devInfo, notes);
                }
            }
            catch (Exception exception)
            {
                ErrorService.ReportError(APError.EditNotes.MakeException(exception));
            }
        }

        /// <summary>
        /// Shared by the toolbar Pair button and the context menu item. With no selection a null
        /// device is passed, and the dialog gets an empty address.
        /// </summary>
        private void toolStripButtonPairDevice_Click(object sender, EventArgs e)
        {
            var device = listView1.SelectedItems.Count > 0 ? (BTDeviceInfo) listView1.SelectedItems[0].Tag : null;
            PairDevice(device);
        }

        /// <summary>
        /// The dialog is disposed by using on every path. The list is rebuilt only when the dialog
        /// returns OK.
        /// </summary>
        private void PairDevice(BTDeviceInfo devInfo)
        {
            using (var pairDialog = new PairBluetoothDeviceDialog(_settings, devInfo == null ? "" : devInfo.Addr.ToString()))
            {
                if (pairDialog.ShowDialog(this) == DialogResult.OK)
                {
                    UpdateDeviceList(false);
                }
            }
        }

        /// <summary>
        /// Shared by the toolbar and the context menu. An empty selection makes the [0] index
        /// throw, and that exception lands in the same catch as a clipboard failure, so it is
        /// reported as a clipboard error.
        /// </summary>
        private void copyBluetoothAddressToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var devInfo = (BTDeviceInfo) listView1.SelectedItems[0].Tag;
                if (devInfo != null)
                    AppUtils.CopyAddressToClipboard(devInfo);
            }
            catch (Exception exception)
            {
                ErrorService.ReportError(APError.ClipboardOperationFailed.MakeException(exception));
            }
        }

        /// <summary>
        /// Same pattern as copying the address. Both link-key items are enabled only for paired
        /// devices.
        /// </summary>
        private void buttonItemCopyLinkKey_Activate(object sender, EventArgs e)
        {

            try
            {
                var devInfo = (BTDeviceInfo) listView1.SelectedItems[0].Tag;
                if (devInfo != null)
                    AppUtils.CopyLinkKeyToClipboard(devInfo);
            }
            catch (Exception exception)
            {
                ErrorService.ReportError(APError.ClipboardOperationFailed.MakeException(exception));
            }
        }

        /// <summary>
        /// Column widths depend on ClientSize, so they are recomputed on every resize after the
        /// base handler has run.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ResizeColumns();
        }

        /// <summary>
        /// The confirmation text is built by formatting devInfo itself, so it shows whatever its
        /// ToString returns. Only No aborts, and this dialog offers only Yes and No. The rows are
        /// not rebuilt here.
        /// </summary>
        private void removePairedDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var devInfo = listView1.SelectedItems.Count > 0 ? (BTDeviceInfo) listView1.SelectedItems[0].Tag : null;
            if (devInfo != null)
            {
                DialogResult result = MessageBox.Show(this, String.Format(CultureInfo.CurrentCulture, Resources.ConfirmRemovePairedDevice, devInfo),
                    Resources.RemoveDeviceTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.No)
                    return;

                _settings.UnpairDevice(devInfo.Addr.ToString());
            }

        }



        private void toolStripDropDownButtonConnect_DropDownOpening(object sender, EventArgs e)
        {
            EnableConnectItems(toolStripDropDownButtonConnect.DropDownItems);
        }

        private void connectToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            EnableConnectItems(connectToolStripMenuItem.DropDownItems);
        }

        /// <summary>
        /// Called from both connect dropdowns as they open. It disables a profile item when that
        /// profile is not enabled in the settings, or when the selected device is the connected one
        /// and that profile is already connected. Example: the selected device is connected with
        /// A2DP up, so A2dp is disabled while Hfp stays enabled if the settings allow it. When a
        /// different device is selected, every enabled profile is offered.
        /// </summary>
        private void EnableConnectItems(ToolStripItemCollection connectItems)
        {
            var devInfo = listView1.SelectedItems.Count > 0 ? (BTDeviceInfo) listView1.SelectedItems[0].Tag : null;
            IBluetoothDevice connectedDevice = _settings.ConnectedDevice;

            bool isKnownDeviceConnected = false;
            if (connectedDevice != BluetoothDevice.EmptyDevice)
            {
                // The connected device's address is turned into a BTAddr so it can be compared
                // with the row's Addr by equality. This is skipped when the connected device is
                // EmptyDevice.
                var devAddr = new BTAddr(connectedDevice.Address);
                isKnownDeviceConnected = (devInfo != null) && (devAddr == devInfo.Addr);
            }

            foreach (ToolStripItem item in connectItems)
            {
                var profile = (BluetoothConnectProfile) item.Tag;
                item.Enabled = _settings.IsProfileEnabled(profile) && (!isKnownDeviceConnected || !_settings.IsProfileConnected(profile));
            }
        }

        /// <summary>
        /// A count of one means that only the placeholder added by the context menu is left, and
        /// the real items are in the context menu. They are moved back here, which drops the
        /// placeholder. Their enabled states are recomputed on every opening.
        /// </summary>
        private void toolStripDropDownButtonActions_DropDownOpening(object sender, EventArgs e)
        {
            if (toolStripDropDownButtonActions.DropDownItems.Count == 1)
            {
                toolStripDropDownButtonActions.DropDownItems.Clear();
                foreach (ToolStripItem item in _actionMenuItems)
                {
                    toolStripDropDownButtonActions.DropDownItems.Add(item);
                }
            }
            UpdateActionsMenuItems();
        }

        /// <summary>
        /// Every command handler below follows one pattern: it sends one command through _settings
        /// and reports an APException. Other exception types propagate, and the list is not
        /// refreshed afterwards.
        /// </summary>
        private void startStreamingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _settings.StartA2dpStreaming();            }
            catch (APException errorService)
            {
                ErrorService.ReportError(errorService);
            }
        }

        private void stopStreamingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _settings.StopA2dpStreaming();            }
            catch (APException errorService)
            {
                ErrorService.ReportError(errorService);
            }
        }

        private void hfpAgOpenSCOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _settings.HfpAudioGatewayCommand(BluetoothHfpAgCommand.OpenSco);            }
            catch (APException errorService)
            {
                ErrorService.ReportError(errorService);
            }
        }

        private void hfpAgDialToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _settings.HfpAudioGatewayCommand(BluetoothHfpAgCommand.Dial);            }
            catch (APException errorService)
            {
                ErrorService.ReportError(errorService);
            }
        }

        private void hfpAgRingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _settings.HfpAudioGatewayCommand(BluetoothHfpAgCommand.Ring);            }
            catch (APException errorService)
            {
                ErrorService.ReportError(errorService);
            }
        }

        private void hfpAgCloseSCOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _settings.HfpAudioGatewayCommand(BluetoothHfpAgCommand.CloseSco);            }
            catch (APException errorService)
            {
                ErrorService.ReportError(errorService);
            }
        }

        private void hfpAgHangupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _settings.HfpAudioGatewayCommand(BluetoothHfpAgCommand.Hangup);            }
            catch (APException errorService)
            {
                ErrorService.ReportError(errorService);
            }
        }

        /// <summary>
        /// The HFP gateway, HSP gateway, HFP hands-free and HSP headset AT command items all open
        /// the same main-form dialog.
        /// </summary>
        private void hfpAgATCommandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InstanceMgr.MainForm.ShowAtCommandDialog();
        }

        private void hspAgOpenSCOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _settings.HspAudioGatewayCommand(BluetoothHspAgCommand.OpenSco);            }
            catch (APException errorService)
            {
                ErrorService.ReportError(errorService);
            }
        }

        private void hspAgCloseSCOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _settings.HspAudioGatewayCommand(BluetoothHspAgCommand.CloseSco);            }
            catch (APException errorService)
            {
                ErrorService.ReportError(errorService);
            }
        }

        private void hspAgRingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _settings.HspAudioGatewayCommand(BluetoothHspAgCommand.Ring);            }
            catch (APException errorService)
            {
                ErrorService.ReportError(errorService);
            }
        }

        private void hspAgATCommandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InstanceMgr.MainForm.ShowAtCommandDialog();
        }

        /// <summary>
        /// Also wired to the AVRCP target item under A2DP Source, so both open the main form's
        /// AVRCP dialog.
        /// </summary>
        private void aVRCPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InstanceMgr.MainForm.ShowAvrcpDialog();
        }

        private void hfpHfAnswerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _settings.HfpHfpCommand(BluetoothHfpHfCommand.Answer);
            }
            catch (APException exception)
            {
                ErrorService.ReportError(exception);
            }
        }

        private void hfpHfRejectCallToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _settings.HfpHfpCommand(BluetoothHfpHfCommand.RejectCall);
            }
            catch (APException exception)
            {
                ErrorService.ReportError(exception);
            }
        }

        private void hfpHfHangupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _settings.HfpHfpCommand(BluetoothHfpHfCommand.Hangup);
            }
            catch (APException exception)
            {
                ErrorService.ReportError(exception);
            }
        }

        private void hfpHfOpenSCOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _settings.HfpHfpCommand(BluetoothHfpHfCommand.OpenSco);
            }
            catch (APException exception)
            {
                ErrorService.ReportError(exception);
            }
        }

        private void hfpHfCloseSCOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _settings.HfpHfpCommand(BluetoothHfpHfCommand.CloseSco);
            }
            catch (APException exception)
            {
                ErrorService.ReportError(exception);
            }
        }

        private void hfpHfATCommandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InstanceMgr.MainForm.ShowAtCommandDialog();
        }

        private void hspHsbuttonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _settings.HspHsCommand(BluetoothHspHsCommand.Button);
            }
            catch (APException exception)
            {
                ErrorService.ReportError(exception);
            }
        }

        private void hspHsOpenSCOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _settings.HspHsCommand(BluetoothHspHsCommand.OpenSco);
            }
            catch (APException exception)
            {
                ErrorService.ReportError(exception);
            }
        }

        private void hspHsCloseSCOToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                _settings.HspHsCommand(BluetoothHspHsCommand.CloseSco);
            }
            catch (APException exception)
            {
                ErrorService.ReportError(exception);
            }
        }

        private void hspHsATCommandToolStripMenuItem_Click(object sender, EventArgs e)
        {
            InstanceMgr.MainForm.ShowAtCommandDialog();
        }

        /// <summary>
        /// Exposed for other callers to get the selected device.
        /// </summary>
        public BTDeviceInfo SelectedDevice => (BTDeviceInfo) (listView1.SelectedItems.Count > 0 ? listView1.SelectedItems[0].Tag : null);

        /// <summary>
        /// Allow other controls to determine the selected device changed.
        /// </summary>
        public event EventHandler SelectedDeviceChanged;

        /// <summary>
        /// Orders rows for listView1. A row with fewer than two sub-items goes first when ascending
        /// and last when descending. When both rows carry a BTDeviceInfo, a connected first
        /// argument returns -1 before a connected second one is checked, whatever the direction.
        /// The remaining rows compare the Name or Address text, culture-aware, negated for
        /// descending.
        /// </summary>
        internal class ListViewSorter : IComparer
        {
            private readonly bool _sortByName     = false;
            private readonly bool _sortAscending  = false;
            public  ListViewSorter(bool byName, bool ascending) { _sortByName = byName; _sortAscending = ascending; }

            public int Compare(object x, object y)
            {
                var item1 = (ListViewItem) x;
                var item2 = (ListViewItem) y;

                if (item1.SubItems.Count <= 1 || item2.SubItems.Count <= 1)
                    return _sortAscending ? -1 : +1;

                var dev1 = item1.Tag as BTDeviceInfo;
                var dev2 = item2.Tag as BTDeviceInfo;
                if (dev1 != null && dev2 != null)
                {
                    if (dev1.Connected)
                        return -1;
                    if (dev2.Connected)
                        return +1;
                }

                // Example: names "Beta" and "Alpha" compare as positive, so Alpha sorts first
                // ascending. Descending negates this, which puts Beta first.
                int dResult = _sortByName ? String.Compare(item1.SubItems[ColumnName].Text, item2.SubItems[ColumnName].Text, StringComparison.CurrentCulture) : String.Compare(item1.SubItems[ColumnAddress].Text, item2.SubItems[ColumnAddress].Text, StringComparison.CurrentCulture);
                if (!_sortAscending)
                    dResult *= -1;

                return dResult;
            }
        }

        /// <summary>
        /// A click on the column that is already the key toggles the direction. A click on the
        /// other key column switches the key and keeps the direction. Example: by name ascending, a
        /// click on Address gives by address ascending, and a second click on Address gives
        /// descending. Other columns are ignored. The new state is saved, the header arrows are
        /// redrawn, and the rows are rebuilt with the connected device selected.
        /// </summary>
        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            bool sortAsc = SystemPreferences.Instance.GetNamedItemPreferenceBool("Bluetooth", "SortAscending", true);
            bool sortByName = SystemPreferences.Instance.GetNamedItemPreferenceBool("Bluetooth", "SortByName", true);
            if (e.Column == ColumnName)
            {
                if (sortByName)
                    sortAsc = !sortAsc;
                sortByName = true;
            }
            else if (e.Column == ColumnAddress)
            {
                if (!sortByName)
                    sortAsc = !sortAsc;
                sortByName = false;
            }
            else
            {
                return;
            }

            listView1.ListViewItemSorter = new ListViewSorter(sortByName, sortAsc);
            SystemPreferences.Instance.StoreNamedItemPreferenceBool("Bluetooth", "SortByName", sortByName);
            SystemPreferences.Instance.StoreNamedItemPreferenceBool("Bluetooth", "SortAscending", sortAsc);
            listView1.Columns[ColumnName].ImageIndex = sortByName ? sortAsc ? ImgSortDown : ImgSortUp : 0;
            listView1.Columns[ColumnAddress].ImageIndex = !sortByName ? sortAsc ? ImgSortDown : ImgSortUp : 0;
            UpdateDeviceList(true);
        }

        /// <summary>
        /// Starts a friendly-name query for the selected address. The result is not read here, and
        /// any exception is reported as a QueryFriendlyName error.
        /// </summary>
        private void getFriendlyNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var devInfo = (BTDeviceInfo) listView1.SelectedItems[0].Tag;
                if (devInfo != null)
                    _settings.QueryFriendlyName(devInfo.Addr.ToString());
            }
            catch (Exception exception)
            {
                ErrorService.ReportError(APError.QueryFriendlyName.MakeException(exception));
            }

        }

        /// <summary>
        /// Used by the paired-only clear items on the toolbar and in the context menu. It reuses
        /// the same confirmation text as clearing all.
        /// </summary>
        private void clearPairedDevicesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.ConfirmClearPairList, Resources.ClearPairListTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                DialogResult.Yes)
            {
                _settings.ClearDeviceList(BluetoothDeviceListType.PairedDevicesOnly);
                UpdateDeviceList(false);
            }
        }

        /// <summary>
        /// Removes only devices that are not paired, after a separate confirmation, then rebuilds
        /// the rows.
        /// </summary>
        private void clearUnpairedDevicesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show(Resources.ConfirmClearUnpairedDevices, Resources.ClearPairListTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                DialogResult.Yes)
            {
                _settings.ClearDeviceList(BluetoothDeviceListType.NonPairedDevicesOnly);
                UpdateDeviceList(false);
            }
        }

        private void copyDeviceNameToolStripMenuItem_Click(object sender, EventArgs e)
        {

            try
            {
                var devInfo = (BTDeviceInfo) listView1.SelectedItems[0].Tag;
                if (devInfo != null)
                    AppUtils.CopyNameToClipboard(devInfo);
            }
            catch (Exception exception)
            {
                ErrorService.ReportError(APError.ClipboardOperationFailed.MakeException(exception));
            }
        }

        /// <summary>
        /// Detaches the four handlers added by Connect so that the settings object no longer calls
        /// into a disposed control. The guard skips this for list-only mode, where no subscription
        /// was made.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_settings != null)
                {
                    _settings.ProfilesChanged -= SettingsOnProfilesChanged;
                    _settings.ConnectedStateChanged -= SettingsOnConnectedStateChanged;
                    _settings.DeviceListChanged -= settings_DeviceListChanged;
                    _settings.ConnectedDeviceChanged -= settings_DeviceListChanged;
                    _settings = null;
                }

                if (components != null) components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Headers are added as columnHeader2, 1, 4, 3, 5, 6, matching the Column
        /// constants. imageList1 key names 0 to 4 match the Img constants. The actions dropdown
        /// starts out holding the action items that Connect snapshots. The context menu starts with
        /// clear, pair, remove, connect, disconnect, copy and notes items. Several toolbar and
        /// context-menu items share one Click handler each, so a handler change affects both
        /// places.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BluetoothSettingsDeviceListControl));
            panelInquiryTable = new Panel();
            listView1 = new AlternatingRowColorListView();
            columnHeader2 = new ColumnHeader();
            columnHeader1 = new ColumnHeader();
            columnHeader4 = new ColumnHeader();
            columnHeader3 = new ColumnHeader();
            columnHeader5 = new ColumnHeader();
            columnHeader6 = new ColumnHeader();
            contextMenuStrip1 = new DalleVex.Components.APContextMenuStrip(components);
            clearPairedDevicesToolStripMenuItem = new ToolStripMenuItem();
            clearAllDevicesToolStripMenuItem1 = new ToolStripMenuItem();
            clearPairedDevicesToolStripMenuItem1 = new ToolStripMenuItem();
            clearUnpairedDevicesToolStripMenuItem1 = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            pairToolStripMenuItem = new ToolStripMenuItem();
            removePairedDeviceToolStripMenuItem = new ToolStripMenuItem();
            connectToolStripMenuItem = new ToolStripMenuItem();
            disconnectToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparatorConnect = new ToolStripSeparator();
            copyDeviceNameToolStripMenuItem1 = new ToolStripMenuItem();
            copyBluetoothAddressToolStripMenuItem = new ToolStripMenuItem();
            copyLinkKeyToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator2 = new ToolStripSeparator();
            editNotesToolStripMenuItem = new ToolStripMenuItem();
            imageList1 = new ImageList(components);
            apToolStrip1 = new DalleVex.Components.APToolStrip();
            toolStripDropDownButtonClearDeviceList = new ToolStripDropDownButton();
            clearAllDevicesToolStripMenuItem = new ToolStripMenuItem();
            clearPairedDevicesToolStripMenuItem2 = new ToolStripMenuItem();
            clearUnpairedDevicesToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator4 = new ToolStripSeparator();
            toolStripButtonPair = new ToolStripButton();
            toolStripButtonRemoveDevice = new ToolStripButton();
            toolStripDropDownButtonConnect = new ToolStripDropDownButton();
            toolStripButtonDisconnect2 = new ToolStripButton();
            toolStripSeparatorActions = new ToolStripSeparator();
            toolStripDropDownButtonActions = new ToolStripDropDownButton();
            getFriendlyNameToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparatorGetFriendlyName = new ToolStripSeparator();
            a2DPSourceToolStripMenuItem = new ToolStripMenuItem();
            startStreamingToolStripMenuItem = new ToolStripMenuItem();
            stopStreamingToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            avrcpTargetToolStripMenuItem = new ToolStripMenuItem();
            hFPAudioGatewayToolStripMenuItem = new ToolStripMenuItem();
            hfpAgOpenSCOToolStripMenuItem = new ToolStripMenuItem();
            hfpAgDialToolStripMenuItem = new ToolStripMenuItem();
            hfpAgRingToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator7 = new ToolStripSeparator();
            hfpAgCloseSCOToolStripMenuItem = new ToolStripMenuItem();
            hfpAgHangupToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator8 = new ToolStripSeparator();
            hfpAgATCommandToolStripMenuItem = new ToolStripMenuItem();
            hSPAudioGatewayToolStripMenuItem = new ToolStripMenuItem();
            hspAgOpenSCOToolStripMenuItem = new ToolStripMenuItem();
            hspAgCloseSCOToolStripMenuItem = new ToolStripMenuItem();
            hspAgRingToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator9 = new ToolStripSeparator();
            hspAgATCommandToolStripMenuItem = new ToolStripMenuItem();
            a2DPSinkAVRCPToolStripMenuItem = new ToolStripMenuItem();
            aVRCPToolStripMenuItem = new ToolStripMenuItem();
            hFPHandsFreeToolStripMenuItem = new ToolStripMenuItem();
            hfpHfAnswerToolStripMenuItem = new ToolStripMenuItem();
            hfpHfRejectCallToolStripMenuItem = new ToolStripMenuItem();
            hfpHfHangupToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator10 = new ToolStripSeparator();
            hfpHfOpenSCOToolStripMenuItem = new ToolStripMenuItem();
            hfpHfCloseSCOToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator11 = new ToolStripSeparator();
            hfpHfATCommandToolStripMenuItem = new ToolStripMenuItem();
            hSPHeadsetToolStripMenuItem = new ToolStripMenuItem();
            hspHsbuttonToolStripMenuItem = new ToolStripMenuItem();
            hspHsOpenSCOToolStripMenuItem = new ToolStripMenuItem();
            hspHsCloseSCOToolStripMenuItem = new ToolStripMenuItem();
            hspHsATCommandToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparatorCopy = new ToolStripSeparator();
            toolStripDropDownButtonCopy = new ToolStripDropDownButton();
            copyDeviceNameToolStripMenuItem = new ToolStripMenuItem();
            bluetoothAddressToolStripMenuItem = new ToolStripMenuItem();
            linkKeyToolStripMenuItem = new ToolStripMenuItem();
            errorProvider1 = new ErrorProvider(components);
            imageManager1 = new DalleVex.Components.ImageManager(components);
            panelInquiryTable.SuspendLayout();
            contextMenuStrip1.SuspendLayout();
            apToolStrip1.SuspendLayout();
            ((ISupportInitialize) errorProvider1).BeginInit();
            SuspendLayout();

            panelInquiryTable.BorderStyle = BorderStyle.Fixed3D;
            panelInquiryTable.Controls.Add(listView1);
            panelInquiryTable.Controls.Add(apToolStrip1);
            resources.ApplyResources(panelInquiryTable, "panelInquiryTable");
            panelInquiryTable.Name = "panelInquiryTable";

            imageManager1.SetAPImageList(listView1, "imageList1");
            listView1.BorderStyle = BorderStyle.None;
            listView1.Columns.AddRange(new ColumnHeader[] { columnHeader2, columnHeader1, columnHeader4, columnHeader3, columnHeader5, columnHeader6 });
            listView1.ContextMenuStrip = contextMenuStrip1;
            resources.ApplyResources(listView1, "listView1");
            listView1.FullRowSelect = true;
            listView1.GridLines = true;
            listView1.HideSelection = false;
            listView1.MultiSelect = false;
            listView1.Name = "listView1";
            listView1.ShowItemToolTips = true;
            listView1.SmallImageList = imageList1;
            listView1.Sorting = SortOrder.Ascending;
            listView1.UseCompatibleStateImageBehavior = false;
            listView1.View = View.Details;
            listView1.ColumnClick += listView1_ColumnClick;
            listView1.SelectedIndexChanged += listView1_SelectedIndexChanged;
            listView1.DoubleClick += listView1_DoubleClick;

            resources.ApplyResources(columnHeader2, "columnHeader2");
            resources.ApplyResources(columnHeader1, "columnHeader1");
            resources.ApplyResources(columnHeader4, "columnHeader4");
            resources.ApplyResources(columnHeader3, "columnHeader3");
            resources.ApplyResources(columnHeader5, "columnHeader5");
            resources.ApplyResources(columnHeader6, "columnHeader6");

            imageManager1.SetAPImageList(contextMenuStrip1, "(none)");
            contextMenuStrip1.CustomImageList = null;
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { clearPairedDevicesToolStripMenuItem, toolStripSeparator1, pairToolStripMenuItem, removePairedDeviceToolStripMenuItem, connectToolStripMenuItem, disconnectToolStripMenuItem, toolStripSeparatorConnect, copyDeviceNameToolStripMenuItem1, copyBluetoothAddressToolStripMenuItem, copyLinkKeyToolStripMenuItem, toolStripSeparator2, editNotesToolStripMenuItem });
            contextMenuStrip1.Name = "contextMenuStrip1";
            resources.ApplyResources(contextMenuStrip1, "contextMenuStrip1");
            contextMenuStrip1.Opening += contextMenuStrip1_Opening;

            clearPairedDevicesToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { clearAllDevicesToolStripMenuItem1, clearPairedDevicesToolStripMenuItem1, clearUnpairedDevicesToolStripMenuItem1 });
            contextMenuStrip1.SetImageIndex(clearPairedDevicesToolStripMenuItem, -1);
            clearPairedDevicesToolStripMenuItem.Name = "clearPairedDevicesToolStripMenuItem";
            resources.ApplyResources(clearPairedDevicesToolStripMenuItem, "clearPairedDevicesToolStripMenuItem");

            contextMenuStrip1.SetImageIndex(clearAllDevicesToolStripMenuItem1, -1);
            clearAllDevicesToolStripMenuItem1.Name = "clearAllDevicesToolStripMenuItem1";
            resources.ApplyResources(clearAllDevicesToolStripMenuItem1, "clearAllDevicesToolStripMenuItem1");
            clearAllDevicesToolStripMenuItem1.Click += toolStripButtonClearList_Click;

            contextMenuStrip1.SetImageIndex(clearPairedDevicesToolStripMenuItem1, -1);
            clearPairedDevicesToolStripMenuItem1.Name = "clearPairedDevicesToolStripMenuItem1";
            resources.ApplyResources(clearPairedDevicesToolStripMenuItem1, "clearPairedDevicesToolStripMenuItem1");
            clearPairedDevicesToolStripMenuItem1.Click += clearPairedDevicesToolStripMenuItem_Click;

            contextMenuStrip1.SetImageIndex(clearUnpairedDevicesToolStripMenuItem1, -1);
            clearUnpairedDevicesToolStripMenuItem1.Name = "clearUnpairedDevicesToolStripMenuItem1";
            resources.ApplyResources(clearUnpairedDevicesToolStripMenuItem1, "clearUnpairedDevicesToolStripMenuItem1");
            clearUnpairedDevicesToolStripMenuItem1.Click += clearUnpairedDevicesToolStripMenuItem_Click;

            toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");

            contextMenuStrip1.SetImageIndex(pairToolStripMenuItem, -1);
            pairToolStripMenuItem.Name = "pairToolStripMenuItem";
            resources.ApplyResources(pairToolStripMenuItem, "pairToolStripMenuItem");
            pairToolStripMenuItem.Click += toolStripButtonPairDevice_Click;

            contextMenuStrip1.SetImageIndex(removePairedDeviceToolStripMenuItem, -1);
            removePairedDeviceToolStripMenuItem.Name = "removePairedDeviceToolStripMenuItem";
            resources.ApplyResources(removePairedDeviceToolStripMenuItem, "removePairedDeviceToolStripMenuItem");
            removePairedDeviceToolStripMenuItem.Click += removePairedDeviceToolStripMenuItem_Click;

            contextMenuStrip1.SetImageIndex(connectToolStripMenuItem, -1);
            connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            resources.ApplyResources(connectToolStripMenuItem, "connectToolStripMenuItem");
            connectToolStripMenuItem.DropDownOpening += connectToolStripMenuItem_DropDownOpening;

            contextMenuStrip1.SetImageIndex(disconnectToolStripMenuItem, -1);
            disconnectToolStripMenuItem.Name = "disconnectToolStripMenuItem";
            resources.ApplyResources(disconnectToolStripMenuItem, "disconnectToolStripMenuItem");
            disconnectToolStripMenuItem.Click += toolStripButtonDisconnect_Click;

            toolStripSeparatorConnect.Name = "toolStripSeparatorConnect";
            resources.ApplyResources(toolStripSeparatorConnect, "toolStripSeparatorConnect");

            contextMenuStrip1.SetImageIndex(copyDeviceNameToolStripMenuItem1, -1);
            copyDeviceNameToolStripMenuItem1.Name = "copyDeviceNameToolStripMenuItem1";
            resources.ApplyResources(copyDeviceNameToolStripMenuItem1, "copyDeviceNameToolStripMenuItem1");
            copyDeviceNameToolStripMenuItem1.Click += copyDeviceNameToolStripMenuItem_Click;

            contextMenuStrip1.SetImageIndex(copyBluetoothAddressToolStripMenuItem, -1);
            copyBluetoothAddressToolStripMenuItem.Name = "copyBluetoothAddressToolStripMenuItem";
            resources.ApplyResources(copyBluetoothAddressToolStripMenuItem, "copyBluetoothAddressToolStripMenuItem");
            copyBluetoothAddressToolStripMenuItem.Click += copyBluetoothAddressToolStripMenuItem_Click;

            contextMenuStrip1.SetImageIndex(copyLinkKeyToolStripMenuItem, -1);
            copyLinkKeyToolStripMenuItem.Name = "copyLinkKeyToolStripMenuItem";
            resources.ApplyResources(copyLinkKeyToolStripMenuItem, "copyLinkKeyToolStripMenuItem");
            copyLinkKeyToolStripMenuItem.Click += buttonItemCopyLinkKey_Activate;

            toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(toolStripSeparator2, "toolStripSeparator2");

            contextMenuStrip1.SetImageIndex(editNotesToolStripMenuItem, -1);
            editNotesToolStripMenuItem.Name = "editNotesToolStripMenuItem";
            resources.ApplyResources(editNotesToolStripMenuItem, "editNotesToolStripMenuItem");
            editNotesToolStripMenuItem.Click += editNotesToolStripMenuItem_Click;

            imageList1.ImageStream = (ImageListStreamer) resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "Blank.png");
            imageList1.Images.SetKeyName(1, "device_not_connected_icon_16x16.png");
            imageList1.Images.SetKeyName(2, "device_connected_icon_16x16.png");
            imageList1.Images.SetKeyName(3, "arrow_down.png");
            imageList1.Images.SetKeyName(4, "arrow_up.png");

            imageManager1.SetAPImageList(apToolStrip1, "ImageManager");
            apToolStrip1.CheckedGradientEndColor = Color.Empty;
            apToolStrip1.CheckedGradientStartColor = Color.Empty;
            apToolStrip1.ClickThrough = true;
            apToolStrip1.ColorMode = DalleVex.Components.APColorMode.Default;
            apToolStrip1.CustomImageList = null;
            apToolStrip1.GradientEndColor = SystemColors.ButtonFace;
            apToolStrip1.GradientStartColor = Color.FromArgb(252, 252, 252);
            apToolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            apToolStrip1.Items.AddRange(new ToolStripItem[] { toolStripDropDownButtonClearDeviceList, toolStripSeparator4, toolStripButtonPair, toolStripButtonRemoveDevice, toolStripDropDownButtonConnect, toolStripButtonDisconnect2, toolStripSeparatorActions, toolStripDropDownButtonActions, toolStripSeparatorCopy, toolStripDropDownButtonCopy });
            resources.ApplyResources(apToolStrip1, "apToolStrip1");
            apToolStrip1.Name = "apToolStrip1";
            apToolStrip1.SelectedGradientEndColor = Color.FromArgb(179, 215, 243);
            apToolStrip1.SelectedGradientStartColor = Color.FromArgb(179, 215, 243);

            toolStripDropDownButtonClearDeviceList.DropDownItems.AddRange(new ToolStripItem[] { clearAllDevicesToolStripMenuItem, clearPairedDevicesToolStripMenuItem2, clearUnpairedDevicesToolStripMenuItem });
            apToolStrip1.SetImageIndex(toolStripDropDownButtonClearDeviceList, 138);
            resources.ApplyResources(toolStripDropDownButtonClearDeviceList, "toolStripDropDownButtonClearDeviceList");
            toolStripDropDownButtonClearDeviceList.Name = "toolStripDropDownButtonClearDeviceList";

            apToolStrip1.SetImageIndex(clearAllDevicesToolStripMenuItem, -1);
            clearAllDevicesToolStripMenuItem.Name = "clearAllDevicesToolStripMenuItem";
            resources.ApplyResources(clearAllDevicesToolStripMenuItem, "clearAllDevicesToolStripMenuItem");
            clearAllDevicesToolStripMenuItem.Click += toolStripButtonClearList_Click;

            apToolStrip1.SetImageIndex(clearPairedDevicesToolStripMenuItem2, -1);
            clearPairedDevicesToolStripMenuItem2.Name = "clearPairedDevicesToolStripMenuItem2";
            resources.ApplyResources(clearPairedDevicesToolStripMenuItem2, "clearPairedDevicesToolStripMenuItem2");
            clearPairedDevicesToolStripMenuItem2.Click += clearPairedDevicesToolStripMenuItem_Click;

            apToolStrip1.SetImageIndex(clearUnpairedDevicesToolStripMenuItem, -1);
            clearUnpairedDevicesToolStripMenuItem.Name = "clearUnpairedDevicesToolStripMenuItem";
            resources.ApplyResources(clearUnpairedDevicesToolStripMenuItem, "clearUnpairedDevicesToolStripMenuItem");
            clearUnpairedDevicesToolStripMenuItem.Click += clearUnpairedDevicesToolStripMenuItem_Click;

            apToolStrip1.SetImageIndex(toolStripSeparator4, -1);
            toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(toolStripSeparator4, "toolStripSeparator4");

            toolStripButtonPair.ForeColor = Color.Black;
            resources.ApplyResources(toolStripButtonPair, "toolStripButtonPair");
            apToolStrip1.SetImageIndex(toolStripButtonPair, 143);
            toolStripButtonPair.Name = "toolStripButtonPair";
            toolStripButtonPair.Click += toolStripButtonPairDevice_Click;

            toolStripButtonRemoveDevice.ForeColor = Color.Black;
            resources.ApplyResources(toolStripButtonRemoveDevice, "toolStripButtonRemoveDevice");
            apToolStrip1.SetImageIndex(toolStripButtonRemoveDevice, 154);
            toolStripButtonRemoveDevice.Name = "toolStripButtonRemoveDevice";
            toolStripButtonRemoveDevice.Click += removePairedDeviceToolStripMenuItem_Click;

            toolStripDropDownButtonConnect.ForeColor = Color.Black;
            apToolStrip1.SetImageIndex(toolStripDropDownButtonConnect, 139);
            resources.ApplyResources(toolStripDropDownButtonConnect, "toolStripDropDownButtonConnect");
            toolStripDropDownButtonConnect.Name = "toolStripDropDownButtonConnect";
            toolStripDropDownButtonConnect.DropDownOpening += toolStripDropDownButtonConnect_DropDownOpening;

            toolStripButtonDisconnect2.ForeColor = Color.Black;
            resources.ApplyResources(toolStripButtonDisconnect2, "toolStripButtonDisconnect2");
            apToolStrip1.SetImageIndex(toolStripButtonDisconnect2, 141);
            toolStripButtonDisconnect2.Name = "toolStripButtonDisconnect2";
            toolStripButtonDisconnect2.Click += toolStripButtonDisconnect_Click;

            apToolStrip1.SetImageIndex(toolStripSeparatorActions, -1);
            toolStripSeparatorActions.Name = "toolStripSeparatorActions";
            resources.ApplyResources(toolStripSeparatorActions, "toolStripSeparatorActions");

            toolStripDropDownButtonActions.DropDownItems.AddRange(new ToolStripItem[] { getFriendlyNameToolStripMenuItem, toolStripSeparatorGetFriendlyName, a2DPSourceToolStripMenuItem, hFPAudioGatewayToolStripMenuItem, hSPAudioGatewayToolStripMenuItem, a2DPSinkAVRCPToolStripMenuItem, hFPHandsFreeToolStripMenuItem, hSPHeadsetToolStripMenuItem });
            toolStripDropDownButtonActions.ForeColor = Color.Black;
            apToolStrip1.SetImageIndex(toolStripDropDownButtonActions, 134);
            resources.ApplyResources(toolStripDropDownButtonActions, "toolStripDropDownButtonActions");
            toolStripDropDownButtonActions.MergeAction = MergeAction.Insert;
            toolStripDropDownButtonActions.MergeIndex = 0;
            toolStripDropDownButtonActions.Name = "toolStripDropDownButtonActions";
            toolStripDropDownButtonActions.DropDownOpening += toolStripDropDownButtonActions_DropDownOpening;

            apToolStrip1.SetImageIndex(getFriendlyNameToolStripMenuItem, -1);
            getFriendlyNameToolStripMenuItem.Name = "getFriendlyNameToolStripMenuItem";
            resources.ApplyResources(getFriendlyNameToolStripMenuItem, "getFriendlyNameToolStripMenuItem");
            getFriendlyNameToolStripMenuItem.Click += getFriendlyNameToolStripMenuItem_Click;

            apToolStrip1.SetImageIndex(toolStripSeparatorGetFriendlyName, -1);
            toolStripSeparatorGetFriendlyName.Name = "toolStripSeparatorGetFriendlyName";
            resources.ApplyResources(toolStripSeparatorGetFriendlyName, "toolStripSeparatorGetFriendlyName");

            a2DPSourceToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { startStreamingToolStripMenuItem, stopStreamingToolStripMenuItem, toolStripSeparator3, avrcpTargetToolStripMenuItem });
            apToolStrip1.SetImageIndex(a2DPSourceToolStripMenuItem, -1);
            a2DPSourceToolStripMenuItem.Name = "a2DPSourceToolStripMenuItem";
            resources.ApplyResources(a2DPSourceToolStripMenuItem, "a2DPSourceToolStripMenuItem");

            resources.ApplyResources(startStreamingToolStripMenuItem, "startStreamingToolStripMenuItem");
            apToolStrip1.SetImageIndex(startStreamingToolStripMenuItem, 145);
            startStreamingToolStripMenuItem.Name = "startStreamingToolStripMenuItem";
            startStreamingToolStripMenuItem.Click += startStreamingToolStripMenuItem_Click;

            resources.ApplyResources(stopStreamingToolStripMenuItem, "stopStreamingToolStripMenuItem");
            apToolStrip1.SetImageIndex(stopStreamingToolStripMenuItem, 146);
            stopStreamingToolStripMenuItem.Name = "stopStreamingToolStripMenuItem";
            stopStreamingToolStripMenuItem.Click += stopStreamingToolStripMenuItem_Click;

            apToolStrip1.SetImageIndex(toolStripSeparator3, -1);
            toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(toolStripSeparator3, "toolStripSeparator3");

            resources.ApplyResources(avrcpTargetToolStripMenuItem, "avrcpTargetToolStripMenuItem");
            apToolStrip1.SetImageIndex(avrcpTargetToolStripMenuItem, 133);
            avrcpTargetToolStripMenuItem.Name = "avrcpTargetToolStripMenuItem";
            avrcpTargetToolStripMenuItem.Click += aVRCPToolStripMenuItem_Click;

            hFPAudioGatewayToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { hfpAgOpenSCOToolStripMenuItem, hfpAgDialToolStripMenuItem, hfpAgRingToolStripMenuItem, toolStripSeparator7, hfpAgCloseSCOToolStripMenuItem, hfpAgHangupToolStripMenuItem, toolStripSeparator8, hfpAgATCommandToolStripMenuItem });
            apToolStrip1.SetImageIndex(hFPAudioGatewayToolStripMenuItem, -1);
            hFPAudioGatewayToolStripMenuItem.Name = "hFPAudioGatewayToolStripMenuItem";
            resources.ApplyResources(hFPAudioGatewayToolStripMenuItem, "hFPAudioGatewayToolStripMenuItem");

            apToolStrip1.SetImageIndex(hfpAgOpenSCOToolStripMenuItem, -1);
            hfpAgOpenSCOToolStripMenuItem.Name = "hfpAgOpenSCOToolStripMenuItem";
            resources.ApplyResources(hfpAgOpenSCOToolStripMenuItem, "hfpAgOpenSCOToolStripMenuItem");
            hfpAgOpenSCOToolStripMenuItem.Click += hfpAgOpenSCOToolStripMenuItem_Click;

            apToolStrip1.SetImageIndex(hfpAgDialToolStripMenuItem, -1);
            hfpAgDialToolStripMenuItem.Name = "hfpAgDialToolStripMenuItem";
            resources.ApplyResources(hfpAgDialToolStripMenuItem, "hfpAgDialToolStripMenuItem");
            hfpAgDialToolStripMenuItem.Click += hfpAgDialToolStripMenuItem_Click;

            apToolStrip1.SetImageIndex(hfpAgRingToolStripMenuItem, -1);
            hfpAgRingToolStripMenuItem.Name = "hfpAgRingToolStripMenuItem";
            resources.ApplyResources(hfpAgRingToolStripMenuItem, "hfpAgRingToolStripMenuItem");
            hfpAgRingToolStripMenuItem.Click += hfpAgRingToolStripMenuItem_Click;

            apToolStrip1.SetImageIndex(toolStripSeparator7, -1);
            toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(toolStripSeparator7, "toolStripSeparator7");

            apToolStrip1.SetImageIndex(hfpAgCloseSCOToolStripMenuItem, -1);
            hfpAgCloseSCOToolStripMenuItem.Name = "hfpAgCloseSCOToolStripMenuItem";
            resources.ApplyResources(hfpAgCloseSCOToolStripMenuItem, "hfpAgCloseSCOToolStripMenuItem");
            hfpAgCloseSCOToolStripMenuItem.Click += hfpAgCloseSCOToolStripMenuItem_Click;

            apToolStrip1.SetImageIndex(hfpAgHangupToolStripMenuItem, -1);
            hfpAgHangupToolStripMenuItem.Name = "hfpAgHangupToolStripMenuItem";
            resources.ApplyResources(hfpAgHangupToolStripMenuItem, "hfpAgHangupToolStripMenuItem");
            hfpAgHangupToolStripMenuItem.Click += hfpAgHangupToolStripMenuItem_Click;

            apToolStrip1.SetImageIndex(toolStripSeparator8, -1);
            toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(toolStripSeparator8, "toolStripSeparator8");

            resources.ApplyResources(hfpAgATCommandToolStripMenuItem, "hfpAgATCommandToolStripMenuItem");
            apToolStrip1.SetImageIndex(hfpAgATCommandToolStripMenuItem, 135);
            hfpAgATCommandToolStripMenuItem.Name = "hfpAgATCommandToolStripMenuItem";
            hfpAgATCommandToolStripMenuItem.Click += hfpAgATCommandToolStripMenuItem_Click;

            hSPAudioGatewayToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { hspAgOpenSCOToolStripMenuItem, hspAgCloseSCOToolStripMenuItem, hspAgRingToolStripMenuItem, toolStripSeparator9, hspAgATCommandToolStripMenuItem });
            apToolStrip1.SetImageIndex(hSPAudioGatewayToolStripMenuItem, -1);
            hSPAudioGatewayToolStripMenuItem.Name = "hSPAudioGatewayToolStripMenuItem";
            resources.ApplyResources(hSPAudioGatewayToolStripMenuItem, "hSPAudioGatewayToolStripMenuItem");

            apToolStrip1.SetImageIndex(hspAgOpenSCOToolStripMenuItem, -1);
            hspAgOpenSCOToolStripMenuItem.Name = "hspAgOpenSCOToolStripMenuItem";
            resources.ApplyResources(hspAgOpenSCOToolStripMenuItem, "hspAgOpenSCOToolStripMenuItem");
            hspAgOpenSCOToolStripMenuItem.Click += hspAgOpenSCOToolStripMenuItem_Click;

            apToolStrip1.SetImageIndex(hspAgCloseSCOToolStripMenuItem, -1);
            hspAgCloseSCOToolStripMenuItem.Name = "hspAgCloseSCOToolStripMenuItem";
            resources.ApplyResources(hspAgCloseSCOToolStripMenuItem, "hspAgCloseSCOToolStripMenuItem");
            hspAgCloseSCOToolStripMenuItem.Click += hspAgCloseSCOToolStripMenuItem_Click;

            apToolStrip1.SetImageIndex(hspAgRingToolStripMenuItem, -1);
            hspAgRingToolStripMenuItem.Name = "hspAgRingToolStripMenuItem";
            resources.ApplyResources(hspAgRingToolStripMenuItem, "hspAgRingToolStripMenuItem");
            hspAgRingToolStripMenuItem.Click += hspAgRingToolStripMenuItem_Click;

            apToolStrip1.SetImageIndex(toolStripSeparator9, -1);
            toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(toolStripSeparator9, "toolStripSeparator9");

            resources.ApplyResources(hspAgATCommandToolStripMenuItem, "hspAgATCommandToolStripMenuItem");
            apToolStrip1.SetImageIndex(hspAgATCommandToolStripMenuItem, 135);
            hspAgATCommandToolStripMenuItem.Name = "hspAgATCommandToolStripMenuItem";
            hspAgATCommandToolStripMenuItem.Click += hspAgATCommandToolStripMenuItem_Click;

            a2DPSinkAVRCPToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { aVRCPToolStripMenuItem });
            apToolStrip1.SetImageIndex(a2DPSinkAVRCPToolStripMenuItem, -1);
            a2DPSinkAVRCPToolStripMenuItem.Name = "a2DPSinkAVRCPToolStripMenuItem";
            resources.ApplyResources(a2DPSinkAVRCPToolStripMenuItem, "a2DPSinkAVRCPToolStripMenuItem");

            resources.ApplyResources(aVRCPToolStripMenuItem, "aVRCPToolStripMenuItem");
            apToolStrip1.SetImageIndex(aVRCPToolStripMenuItem, 133);
            aVRCPToolStripMenuItem.Name = "aVRCPToolStripMenuItem";
            aVRCPToolStripMenuItem.Click += aVRCPToolStripMenuItem_Click;

            hFPHandsFreeToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { hfpHfAnswerToolStripMenuItem, hfpHfRejectCallToolStripMenuItem, hfpHfHangupToolStripMenuItem, toolStripSeparator10, hfpHfOpenSCOToolStripMenuItem, hfpHfCloseSCOToolStripMenuItem, toolStripSeparator11, hfpHfATCommandToolStripMenuItem });
            apToolStrip1.SetImageIndex(hFPHandsFreeToolStripMenuItem, -1);
            hFPHandsFreeToolStripMenuItem.Name = "hFPHandsFreeToolStripMenuItem";
            resources.ApplyResources(hFPHandsFreeToolStripMenuItem, "hFPHandsFreeToolStripMenuItem");

            resources.ApplyResources(hfpHfAnswerToolStripMenuItem, "hfpHfAnswerToolStripMenuItem");
            apToolStrip1.SetImageIndex(hfpHfAnswerToolStripMenuItem, 153);
            hfpHfAnswerToolStripMenuItem.Name = "hfpHfAnswerToolStripMenuItem";
            hfpHfAnswerToolStripMenuItem.Click += hfpHfAnswerToolStripMenuItem_Click;

            resources.ApplyResources(hfpHfRejectCallToolStripMenuItem, "hfpHfRejectCallToolStripMenuItem");
            apToolStrip1.SetImageIndex(hfpHfRejectCallToolStripMenuItem, 153);
            hfpHfRejectCallToolStripMenuItem.Name = "hfpHfRejectCallToolStripMenuItem";
            hfpHfRejectCallToolStripMenuItem.Click += hfpHfRejectCallToolStripMenuItem_Click;

            resources.ApplyResources(hfpHfHangupToolStripMenuItem, "hfpHfHangupToolStripMenuItem");
            apToolStrip1.SetImageIndex(hfpHfHangupToolStripMenuItem, 153);
            hfpHfHangupToolStripMenuItem.Name = "hfpHfHangupToolStripMenuItem";
            hfpHfHangupToolStripMenuItem.Click += hfpHfHangupToolStripMenuItem_Click;

            apToolStrip1.SetImageIndex(toolStripSeparator10, 153);
            toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(toolStripSeparator10, "toolStripSeparator10");

            resources.ApplyResources(hfpHfOpenSCOToolStripMenuItem, "hfpHfOpenSCOToolStripMenuItem");
            apToolStrip1.SetImageIndex(hfpHfOpenSCOToolStripMenuItem, 153);
            hfpHfOpenSCOToolStripMenuItem.Name = "hfpHfOpenSCOToolStripMenuItem";
            hfpHfOpenSCOToolStripMenuItem.Click += hfpHfOpenSCOToolStripMenuItem_Click;

            resources.ApplyResources(hfpHfCloseSCOToolStripMenuItem, "hfpHfCloseSCOToolStripMenuItem");
            apToolStrip1.SetImageIndex(hfpHfCloseSCOToolStripMenuItem, 153);
            hfpHfCloseSCOToolStripMenuItem.Name = "hfpHfCloseSCOToolStripMenuItem";
            hfpHfCloseSCOToolStripMenuItem.Click += hfpHfCloseSCOToolStripMenuItem_Click;

            apToolStrip1.SetImageIndex(toolStripSeparator11, -1);
            toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(toolStripSeparator11, "toolStripSeparator11");

            resources.ApplyResources(hfpHfATCommandToolStripMenuItem, "hfpHfATCommandToolStripMenuItem");
            apToolStrip1.SetImageIndex(hfpHfATCommandToolStripMenuItem, 135);
            hfpHfATCommandToolStripMenuItem.Name = "hfpHfATCommandToolStripMenuItem";
            hfpHfATCommandToolStripMenuItem.Click += hfpHfATCommandToolStripMenuItem_Click;

            hSPHeadsetToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { hspHsbuttonToolStripMenuItem, hspHsOpenSCOToolStripMenuItem, hspHsCloseSCOToolStripMenuItem, hspHsATCommandToolStripMenuItem });
            apToolStrip1.SetImageIndex(hSPHeadsetToolStripMenuItem, -1);
            hSPHeadsetToolStripMenuItem.Name = "hSPHeadsetToolStripMenuItem";
            resources.ApplyResources(hSPHeadsetToolStripMenuItem, "hSPHeadsetToolStripMenuItem");

            resources.ApplyResources(hspHsbuttonToolStripMenuItem, "hspHsbuttonToolStripMenuItem");
            apToolStrip1.SetImageIndex(hspHsbuttonToolStripMenuItem, 153);
            hspHsbuttonToolStripMenuItem.Name = "hspHsbuttonToolStripMenuItem";
            hspHsbuttonToolStripMenuItem.Click += hspHsbuttonToolStripMenuItem_Click;

            resources.ApplyResources(hspHsOpenSCOToolStripMenuItem, "hspHsOpenSCOToolStripMenuItem");
            apToolStrip1.SetImageIndex(hspHsOpenSCOToolStripMenuItem, 153);
            hspHsOpenSCOToolStripMenuItem.Name = "hspHsOpenSCOToolStripMenuItem";
            hspHsOpenSCOToolStripMenuItem.Click += hspHsOpenSCOToolStripMenuItem_Click;

            resources.ApplyResources(hspHsCloseSCOToolStripMenuItem, "hspHsCloseSCOToolStripMenuItem");
            apToolStrip1.SetImageIndex(hspHsCloseSCOToolStripMenuItem, 153);
            hspHsCloseSCOToolStripMenuItem.Name = "hspHsCloseSCOToolStripMenuItem";
            hspHsCloseSCOToolStripMenuItem.Click += hspHsCloseSCOToolStripMenuItem_Click;

            resources.ApplyResources(hspHsATCommandToolStripMenuItem, "hspHsATCommandToolStripMenuItem");
            apToolStrip1.SetImageIndex(hspHsATCommandToolStripMenuItem, 135);
            hspHsATCommandToolStripMenuItem.Name = "hspHsATCommandToolStripMenuItem";
            hspHsATCommandToolStripMenuItem.Click += hspHsATCommandToolStripMenuItem_Click;

            apToolStrip1.SetImageIndex(toolStripSeparatorCopy, -1);
            toolStripSeparatorCopy.Name = "toolStripSeparatorCopy";
            resources.ApplyResources(toolStripSeparatorCopy, "toolStripSeparatorCopy");

            toolStripDropDownButtonCopy.DropDownItems.AddRange(new ToolStripItem[] { copyDeviceNameToolStripMenuItem, bluetoothAddressToolStripMenuItem, linkKeyToolStripMenuItem });
            toolStripDropDownButtonCopy.ForeColor = Color.Black;
            apToolStrip1.SetImageIndex(toolStripDropDownButtonCopy, 17);
            resources.ApplyResources(toolStripDropDownButtonCopy, "toolStripDropDownButtonCopy");
            toolStripDropDownButtonCopy.Name = "toolStripDropDownButtonCopy";

            resources.ApplyResources(copyDeviceNameToolStripMenuItem, "copyDeviceNameToolStripMenuItem");
            apToolStrip1.SetImageIndex(copyDeviceNameToolStripMenuItem, 17);
            copyDeviceNameToolStripMenuItem.Name = "copyDeviceNameToolStripMenuItem";
            copyDeviceNameToolStripMenuItem.Click += copyDeviceNameToolStripMenuItem_Click;

            resources.ApplyResources(bluetoothAddressToolStripMenuItem, "bluetoothAddressToolStripMenuItem");
            apToolStrip1.SetImageIndex(bluetoothAddressToolStripMenuItem, 134);
            bluetoothAddressToolStripMenuItem.Name = "bluetoothAddressToolStripMenuItem";
            bluetoothAddressToolStripMenuItem.Click += copyBluetoothAddressToolStripMenuItem_Click;

            resources.ApplyResources(linkKeyToolStripMenuItem, "linkKeyToolStripMenuItem");
            apToolStrip1.SetImageIndex(linkKeyToolStripMenuItem, 132);
            linkKeyToolStripMenuItem.Name = "linkKeyToolStripMenuItem";
            linkKeyToolStripMenuItem.Click += buttonItemCopyLinkKey_Activate;

            errorProvider1.ContainerControl = this;

            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(panelInquiryTable);
            Name = "BluetoothSettingsDeviceListControl";
            panelInquiryTable.ResumeLayout(false);
            panelInquiryTable.PerformLayout();
            contextMenuStrip1.ResumeLayout(false);
            apToolStrip1.ResumeLayout(false);
            apToolStrip1.PerformLayout();
            ((ISupportInitialize) errorProvider1).EndInit();
            ResumeLayout(false);
        }
    }
}
