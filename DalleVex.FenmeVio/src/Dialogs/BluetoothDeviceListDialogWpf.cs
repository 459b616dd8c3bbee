using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using ICommand = System.Windows.Input.ICommand;
using DalleVex.Components.WPF;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Bluetooth;
using FenmeVio.UiModel.Commands;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Lists the devices the Bluetooth module knows (the active project's device list) in the WPF
    /// device grid. OK, or a double click on a row, closes it with OK; SelectedDevice is then the
    /// row chosen, or null when none was.
    /// </summary>
    internal class BluetoothDeviceListDialogWpf : Form
    {
        private readonly ElementHost _elementHost;
        private readonly BluetoothDeviceListControl _deviceListControl;

        public BluetoothDeviceListDialogWpf()
        {
            BluetoothSettings settings = ProjectFile.ActiveProject.bluetoothSettings;
            Devices = settings.DeviceList.Select(info => new BluetoothDevice(info, settings.QueryFriendlyName)).ToList();
            AcceptCommand = new BasicCommand(() => DialogResult = DialogResult.OK);

            _deviceListControl = new BluetoothDeviceListControl();
            _elementHost = new ElementHost { Dock = DockStyle.Fill, Child = _deviceListControl };
            Controls.Add(_elementHost);
            Text = Properties.Resources.BluetoothDeviceListTitle;
            Name = "BluetoothDeviceListDialogWpf";
            ClientSize = new System.Drawing.Size(520, 320);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;

            // The view binds Devices, SelectedDevice and AcceptCommand against this form.
            _deviceListControl.DataContext = this;
        }

        /// <summary>The known devices, as the module's device list holds them.</summary>
        public IList<BluetoothDevice> Devices { get; }

        /// <summary>The row the user chose; null while none is.</summary>
        public BluetoothDevice SelectedDevice { get; set; }

        public ICommand AcceptCommand { get; }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            WindowUtilities.RestoreWindowPreferences(this, Name);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WindowUtilities.SaveWindowPreferences(this, Name);
            base.OnFormClosed(e);
        }
    }
}
