using System.Windows.Forms.Integration;
using DalleVex.Components.WPF;
using DalleVex.FenmeVio.UserModel.Bluetooth;
using DalleVex.FenmeVio.UserModel.Monitors;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// The Bluetooth module's settings (discovery, profiles, inquiry, pairing, transmit power and
    /// the link options) in the WPF settings view, with the Bluetooth monitor's items showing the
    /// link below them. The settings change as they are edited; Cancel puts back the values the
    /// dialog opened with, after asking.
    /// </summary>
    internal class BluetoothSettingsDialogWpf : RestoreOnCancelDialog
    {
        public BluetoothSettingsDialogWpf(BluetoothSettings settings, BluetoothMonitorModel monitor)
            : this(settings, monitor, new BluetoothSettingsControl())
        {
        }

        private BluetoothSettingsDialogWpf(BluetoothSettings settings, BluetoothMonitorModel monitor, BluetoothSettingsControl view)
            : base(settings.CacheValues(), settings.AnyChanges, new ElementHost { Child = view })
        {
            Settings = settings;
            Monitor = monitor;
            Text = Properties.Resources.BluetoothSettingsTitle;
            Name = "BluetoothSettingsDialogWpf";
            ClientSize = new System.Drawing.Size(460, 560);

            // The view binds Settings' settings and Monitor's items against this form.
            view.DataContext = this;
        }

        public BluetoothSettings Settings { get; }

        public BluetoothMonitorModel Monitor { get; }
    }
}
