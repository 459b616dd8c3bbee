using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Bluetooth;
using DalleVex.FenmeVio.UserModel.Monitors;
using DalleVex.FenmeVio.UserModel.Services;

namespace DalleVex.Common.Controls
{
    public static partial class Utility
    {
        /// <summary>
        /// Adds a "connect with this profile" item to a connect menu. The menu that holds the
        /// item carries the device in its Tag; a click connects the open project's Bluetooth
        /// module to that device (<see cref="ConnectToBluetoothDevice"/>).
        /// </summary>
        public static void AddBluetoothConnectItem(ToolStripItemCollection items, BluetoothConnectProfile profile)
        {
            var item = new ToolStripMenuItem(ResourceService.GetString(profile)) { Tag = profile };
            item.Click += ConnectToBluetoothDevice;
            items.Add(item);
        }

        /// <summary>
        /// The click of a connect item: connects to the device in the Tag of the item's owner
        /// with the profile in the item's Tag, through the open project's Bluetooth settings.
        /// A failure is reported to the user.
        /// </summary>
        public static void ConnectToBluetoothDevice(object sender, EventArgs e)
        {
            var item = (ToolStripItem)sender;
            var device = item.OwnerItem?.Tag as BTDeviceInfo;
            var settings = ProjectFile.ActiveProject?.bluetoothSettings;
            if (device == null || settings == null)
                return;
            var address = device.Addr.ToString();
            try
            {
                switch ((BluetoothConnectProfile)item.Tag)
                {
                    case BluetoothConnectProfile.A2DP:
                        settings.ConnectA2dp(address);
                        break;
                    case BluetoothConnectProfile.AVRCP:
                        settings.ConnectAvrcp(address);
                        break;
                    case BluetoothConnectProfile.HFP:
                    case BluetoothConnectProfile.HfpHf:
                        settings.ConnectHfp(address);
                        break;
                    case BluetoothConnectProfile.HSP:
                        settings.ConnectHsp(address);
                        break;
                    default:
                        settings.ConnectAll(address);
                        break;
                }
            }
            catch (APException ex)
            {
                ex.ReportError();
            }
        }

        /// <summary>
        /// Fills the Bluetooth monitor's connect menu: one item a device in the list (checked when
        /// connected, its Tag the device), each holding the profiles of the module's profile set.
        /// Nothing is offered while the module offers no profile.
        /// </summary>
        public static void LoadBluetoothConnectMenu(BluetoothSettings settings, BluetoothMonitorModel model, ToolStripItemCollection items,
            List<BTDeviceInfo> devices, BluetoothProfileSet profiles)
        {
            items.ClearToolStripItems(ConnectToBluetoothDevice);
            if (profiles == BluetoothProfileSet.None)
                return;
            foreach (var device in devices)
            {
                var name = string.IsNullOrEmpty(device.FriendlyName) ? device.Addr.ToString() : device.FriendlyName;
                var deviceItem = new ToolStripMenuItem(name) { Tag = device, Checked = device.Connected && settings.IsConnected };
                // The same profiles as the device list's connect menu: A2DP, AVRCP and HFP, then
                // the hands-free role for an HFP set or HSP for a headset set.
                AddBluetoothConnectItem(deviceItem.DropDownItems, BluetoothConnectProfile.A2DP);
                AddBluetoothConnectItem(deviceItem.DropDownItems, BluetoothConnectProfile.AVRCP);
                AddBluetoothConnectItem(deviceItem.DropDownItems, BluetoothConnectProfile.HFP);
                AddBluetoothConnectItem(deviceItem.DropDownItems, profiles.HasHfp() ? BluetoothConnectProfile.HfpHf : BluetoothConnectProfile.HSP);
                items.Add(deviceItem);
            }
        }
    }
}
