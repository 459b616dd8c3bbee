using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using DalleVex.Components.WPF;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Bluetooth;
using DalleVex.FenmeVio.UserModel.Monitors;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// The Bluetooth module's settings (discovery, profiles, inquiry, pairing, transmit power and
    /// the link options) in the WPF settings view, with the Bluetooth monitor's items showing the
    /// link below them. The settings change as they are edited; Cancel puts back the values the
    /// dialog opened with, after asking.
    /// </summary>
    internal class BluetoothSettingsDialogWpf : Form
    {
        private readonly IEnumerable<StatebaseChange> _initialValues;
        private readonly ElementHost _elementHost;
        private readonly BluetoothSettingsControl _settingsControl;
        private readonly FlowLayoutPanel _panelButtons;

        public BluetoothSettingsDialogWpf(BluetoothSettings settings, BluetoothMonitorModel monitor)
        {
            Settings = settings;
            Monitor = monitor;
            // Taken before any edit, so that Cancel can compare against it and restore it.
            _initialValues = settings.CacheValues();

            _settingsControl = new BluetoothSettingsControl();
            _elementHost = new ElementHost { Dock = DockStyle.Fill, Child = _settingsControl };
            var buttonOk = new Button { Text = Properties.Resources.ButtonOK, DialogResult = DialogResult.OK, AutoSize = true };
            var buttonCancel = new Button { Text = Properties.Resources.ButtonCancel, DialogResult = DialogResult.Cancel, AutoSize = true };
            _panelButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            _panelButtons.Controls.Add(buttonCancel);
            _panelButtons.Controls.Add(buttonOk);
            Controls.Add(_elementHost);
            Controls.Add(_panelButtons);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            Text = Properties.Resources.BluetoothSettingsTitle;
            Name = "BluetoothSettingsDialogWpf";
            ClientSize = new System.Drawing.Size(460, 560);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;

            // The view binds Settings' settings and Monitor's items against this form.
            _settingsControl.DataContext = this;
        }

        public BluetoothSettings Settings { get; }

        public BluetoothMonitorModel Monitor { get; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            WindowUtilities.RestoreWindowPreferences(this, Name);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Cancel comes from the Cancel button or the close box. On confirmation the cached
            // values are written back; otherwise the dialog stays open.
            if (DialogResult == DialogResult.Cancel && Settings.AnyChanges(_initialValues))
            {
                var result = MessageBox.Show(this, Properties.Resources.ConfirmCancelChanges, Properties.Resources.CancelChangesTitle,
                    MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (result == DialogResult.OK)
                    OmManager.Instance.CommitMultipleChanges(_initialValues, false);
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
