using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using DalleVex.Components.WPF;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Facade;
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
    internal class AutoConnectBluetoothDeviceSettingsDialog : Form
    {
        private readonly List<StatebaseChange> _initialCodecValues = new List<StatebaseChange>();
        private readonly ElementHost _elementHost;
        private readonly BluetoothConnectInSequenceControl _connectControl;
        private readonly FlowLayoutPanel _panelButtons;

        public AutoConnectBluetoothDeviceSettingsDialog(BluetoothConnectDeviceSettings settings)
        {
            Settings = settings;
            // Taken before any edit, so that Cancel can compare against it and restore it.
            settings.CacheValues(_initialCodecValues);
            EditCodecsCommand = new BasicCommand(EditCodecs);

            _connectControl = new BluetoothConnectInSequenceControl();
            _elementHost = new ElementHost { Dock = DockStyle.Fill, Child = _connectControl };
            var buttonOk = new Button { Text = Properties.Resources.ButtonOK, DialogResult = DialogResult.OK, AutoSize = true };
            var buttonCancel = new Button { Text = Properties.Resources.ButtonCancel, DialogResult = DialogResult.Cancel, AutoSize = true };
            _panelButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            _panelButtons.Controls.Add(buttonCancel);
            _panelButtons.Controls.Add(buttonOk);
            Controls.Add(_elementHost);
            Controls.Add(_panelButtons);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            Text = Properties.Resources.AutoConnectBluetoothDeviceSettingsTitle;
            Name = "AutoConnectBluetoothDeviceSettingsDialog";
            ClientSize = new System.Drawing.Size(460, 480);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;

            // The view binds Settings' settings and EditCodecsCommand against this form.
            _connectControl.DataContext = this;
        }

        public BluetoothConnectDeviceSettings Settings { get; }

        /// <summary>Opens the order and settings of the codecs the connection offers.</summary>
        public ICommand EditCodecsCommand { get; }

        private void EditCodecs()
        {
            using (var codecDialog = new BluetoothA2dpSettingsDialog(Settings.InternalCodecSettings))
            {
                codecDialog.ShowDialog(this);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            WindowUtilities.RestoreWindowPreferences(this, Name);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel && Settings.AnyChanges(_initialCodecValues))
            {
                var result = MessageBox.Show(this, Properties.Resources.ConfirmCancelChanges, Properties.Resources.CancelChangesTitle,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                    OmManager.Instance.CommitMultipleChanges(_initialCodecValues, false);
                else
                    e.Cancel = true;
            }
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WindowUtilities.SaveWindowPreferences(this, Name);
            base.OnFormClosed(e);
        }
    }
}
