using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using ICommand = System.Windows.Input.ICommand;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Components.WPF;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Bluetooth;
using DalleVex.FenmeVio.UserModel.Monitors;
using DalleVex.FenmeVio.UserModel.Services;
using FenmeVio.UiModel.Commands;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// Scans for Bluetooth devices in range (an inquiry of the scan time set) and lists what the
    /// module found in the WPF scan view. Opened to pick a device, OK closes it with the row chosen
    /// as SelectedDevice; opened from the signal path setup, the chosen device can also be paired
    /// and connected from here, with the link's state shown below the list.
    /// </summary>
    internal class BluetoothScanDevicesDialogWpf : Form, INotifyPropertyChanged
    {
        private readonly BluetoothSettings _settings;
        private readonly ElementHost _elementHost;
        private readonly BluetoothScanDevicesControl _scanDevicesControl;
        private BTDeviceInfo _selectedDevice;

        /// <param name="settings">The project's Bluetooth settings, which scan, pair and connect.</param>
        /// <param name="monitor">The Bluetooth monitor whose items show the link; null shows none.</param>
        /// <param name="selectDevice">True when the dialog is opened to pick a device: pairing and connecting are not offered.</param>
        public BluetoothScanDevicesDialogWpf(BluetoothSettings settings, BluetoothMonitorModel monitor, bool selectDevice)
        {
            _settings = settings;
            Monitor = monitor;
            CanConnect = !selectDevice;
            Devices = new ObservableCollection<BTDeviceInfo>(settings.DeviceList);

            ScanCommand = new BasicCommand(Scan);
            PairCommand = new BasicCommand(Pair, () => SelectedDevice != null);
            ConnectCommand = new BasicCommand(Connect, () => SelectedDevice != null);
            AcceptCommand = new BasicCommand(() => DialogResult = DialogResult.OK, () => SelectedDevice != null);
            CancelCommand = new BasicCommand(() => DialogResult = DialogResult.Cancel);

            _scanDevicesControl = new BluetoothScanDevicesControl();
            _elementHost = new ElementHost { Dock = DockStyle.Fill, Child = _scanDevicesControl };
            Controls.Add(_elementHost);
            Text = Properties.Resources.BluetoothScanDevicesTitle;
            Name = "BluetoothScanDevicesDialogWpf";
            ClientSize = new System.Drawing.Size(600, 420);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;

            // The view binds the scan time, the device list, the selection and the commands
            // against this form.
            _scanDevicesControl.DataContext = this;
        }

        /// <summary>How long an inquiry runs, in seconds.</summary>
        public IntSetting ScanDurationSetting => _settings.InquiryTimeoutSetting;

        /// <summary>The devices the module knows, after the last scan.</summary>
        public ObservableCollection<BTDeviceInfo> Devices { get; }

        public BluetoothMonitorModel Monitor { get; }

        /// <summary>Whether the chosen device can be paired and connected from here.</summary>
        public bool CanConnect { get; }

        /// <summary>The row the user chose; null while none is.</summary>
        public BTDeviceInfo SelectedDevice
        {
            get { return _selectedDevice; }
            set
            {
                _selectedDevice = value;
                ((BasicCommand)PairCommand).RaiseCanExecuteChanged();
                ((BasicCommand)ConnectCommand).RaiseCanExecuteChanged();
                ((BasicCommand)AcceptCommand).RaiseCanExecuteChanged();
                OnPropertyChanged();
            }
        }

        public ICommand ScanCommand { get; }
        public ICommand PairCommand { get; }
        public ICommand ConnectCommand { get; }
        public ICommand AcceptCommand { get; }
        public ICommand CancelCommand { get; }

        /// <summary>Runs an inquiry (with its progress shown) and lists the devices found.</summary>
        private void Scan()
        {
            RunAndRefresh(() => _settings.ScanForDevices(_settings.InquiryTimeout));
        }

        private void Pair()
        {
            RunAndRefresh(() =>
            {
                if (!_settings.PairWithDevice(SelectedDevice.Addr.ToString()))
                    throw APError.BluetoothPairingSequenceFailed.MakeException();
            });
        }

        private void Connect()
        {
            RunAndRefresh(() => _settings.ConnectAll(SelectedDevice.Addr.ToString()));
        }

        /// <summary>
        /// Runs a module action; its error is reported and the dialog stays open. The list is read
        /// anew afterwards, and the device that was chosen stays chosen when it is still listed.
        /// </summary>
        private void RunAndRefresh(Action action)
        {
            BTAddr chosen = SelectedDevice?.Addr;
            try
            {
                Cursor = Cursors.WaitCursor;
                action();
            }
            catch (APException ex)
            {
                ErrorService.ReportError(ex, false);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            Devices.Clear();
            BTDeviceInfo reselect = null;
            foreach (BTDeviceInfo info in _settings.DeviceList)
            {
                Devices.Add(info);
                if (chosen != null && info.Addr.Equals(chosen))
                    reselect = info;
            }
            SelectedDevice = reselect;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            WindowUtilities.RestoreWindowPreferences(this, Name);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WindowUtilities.SaveWindowPreferences(this, Name);
            base.OnFormClosed(e);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
