using System.Collections.Generic;
using System.Windows.Forms.Integration;
using DalleVex.Components.WPF;
using DalleVex.FenmeVio.UserModel.Bluetooth;
using DalleVex.Om.StatebaseServices;
using FenmeVio.UiModel.Commands;
using ICommand = System.Windows.Input.ICommand;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// How a signal path step connects its Bluetooth device when the sequence runs: which device
    /// (a specific address, a variable, or the first or a matching device an inquiry finds), the
    /// inquiry's filter, the profile, the PIN and the codecs offered, in the WPF connect view.
    /// Cancel puts the codec settings back as the dialog opened with them, after asking.
    /// </summary>
    internal class AutoConnectBluetoothDeviceSettingsDialog : RestoreOnCancelDialog
    {
        public AutoConnectBluetoothDeviceSettingsDialog(BluetoothConnectDeviceSettings settings)
            : this(settings, new BluetoothConnectInSequenceControl())
        {
        }

        private AutoConnectBluetoothDeviceSettingsDialog(BluetoothConnectDeviceSettings settings, BluetoothConnectInSequenceControl view)
            : base(CacheCodecValues(settings), settings.AnyChanges, new ElementHost { Child = view })
        {
            Settings = settings;
            EditCodecsCommand = new BasicCommand(EditCodecs);
            Text = Properties.Resources.AutoConnectBluetoothDeviceSettingsTitle;
            Name = "AutoConnectBluetoothDeviceSettingsDialog";
            ClientSize = new System.Drawing.Size(460, 480);

            // The view binds Settings' settings and EditCodecsCommand against this form.
            view.DataContext = this;
        }

        public BluetoothConnectDeviceSettings Settings { get; }

        /// <summary>Opens the order and settings of the codecs the connection offers.</summary>
        public ICommand EditCodecsCommand { get; }

        /// <summary>The codec settings' values before any edit (the part of the settings Cancel restores).</summary>
        private static List<StatebaseChange> CacheCodecValues(BluetoothConnectDeviceSettings settings)
        {
            var values = new List<StatebaseChange>();
            settings.CacheValues(values);
            return values;
        }

        private void EditCodecs()
        {
            using (var codecDialog = new BluetoothA2dpSettingsDialog(Settings.InternalCodecSettings))
            {
                codecDialog.ShowDialog(this);
            }
        }
    }
}
