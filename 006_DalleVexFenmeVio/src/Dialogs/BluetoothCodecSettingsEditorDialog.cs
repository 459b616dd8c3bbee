using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DalleVex.Components;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel.Bluetooth;
using DalleVex.Om.StatebaseServices;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// The settings of one A2DP codec: a box for each sample rate, channel mode or MPEG version
    /// the codec may use, and AAC's variable bit rate. The settings change as they are ticked;
    /// Cancel puts back the values the dialog opened with, after asking.
    /// </summary>
    internal class BluetoothCodecSettingsEditorDialog : Form
    {
        private readonly BluetoothCodecModel _codec;
        private readonly IEnumerable<StatebaseChange> _initialValues;

        public BluetoothCodecSettingsEditorDialog(BluetoothCodecModel codec)
        {
            _codec = codec;
            // Taken before any edit, so that Cancel can compare against it and restore it.
            _initialValues = codec.CacheValues();

            var layout = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, Padding = new Padding(8)
            };
            foreach (KeyValuePair<string, IEnumerable<CheckableFlaggedEnumSettingBase>> group in SelectionGroups(codec))
            {
                layout.Controls.Add(SelectionGroup(group.Key, group.Value));
            }
            if (codec is AacCodecModel aac)
            {
                layout.Controls.Add(new SettingCheckBox { Text = Properties.Resources.BluetoothCodecVariableBitRate, Setting = aac.VbrSetting, AutoSize = true });
            }

            var buttonOk = new Button { Text = Properties.Resources.ButtonOK, DialogResult = DialogResult.OK, AutoSize = true };
            var buttonCancel = new Button { Text = Properties.Resources.ButtonCancel, DialogResult = DialogResult.Cancel, AutoSize = true };
            var panelButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            panelButtons.Controls.Add(buttonCancel);
            panelButtons.Controls.Add(buttonOk);
            Controls.Add(layout);
            Controls.Add(panelButtons);
            AcceptButton = buttonOk;
            CancelButton = buttonCancel;
            Text = string.Format(Properties.Resources.BluetoothCodecSettingsTitle, codec.Name);
            Name = "BluetoothCodecSettingsEditorDialog";
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
        }

        /// <summary>The codec's option lists, each with its title.</summary>
        private static IEnumerable<KeyValuePair<string, IEnumerable<CheckableFlaggedEnumSettingBase>>> SelectionGroups(BluetoothCodecModel codec)
        {
            var groups = new List<KeyValuePair<string, IEnumerable<CheckableFlaggedEnumSettingBase>>>();
            switch (codec)
            {
                case SbcCodecModel sbc:
                    groups.Add(Group(Properties.Resources.BluetoothCodecSampleRates, sbc.SampleRateSelections));
                    groups.Add(Group(Properties.Resources.BluetoothCodecChannelModes, sbc.ChannelModeSelections));
                    break;
                case AacCodecModel aac:
                    groups.Add(Group(Properties.Resources.BluetoothCodecMpegVersions, aac.MpegSelections));
                    break;
                case AptxCodecModel aptx:
                    groups.Add(Group(Properties.Resources.BluetoothCodecSampleRates, aptx.SampleRateSelections));
                    break;
                case AptxLowLatencyCodecModel aptxLowLatency:
                    groups.Add(Group(Properties.Resources.BluetoothCodecSampleRates, aptxLowLatency.SampleRateSelections));
                    break;
                case AptxHdCodecModel aptxHd:
                    groups.Add(Group(Properties.Resources.BluetoothCodecSampleRates, aptxHd.SampleRateSelections));
                    break;
            }
            return groups;
        }

        private static KeyValuePair<string, IEnumerable<CheckableFlaggedEnumSettingBase>> Group(string title, IEnumerable<CheckableFlaggedEnumSettingBase> selections)
        {
            return new KeyValuePair<string, IEnumerable<CheckableFlaggedEnumSettingBase>>(title, selections);
        }

        /// <summary>A box of check boxes, one for each value, each ticked while the codec allows the value.</summary>
        private static GroupBox SelectionGroup(string title, IEnumerable<CheckableFlaggedEnumSettingBase> selections)
        {
            var values = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, AutoSize = true };
            foreach (CheckableFlaggedEnumSettingBase selection in selections)
            {
                var check = new CheckBox { Text = selection.Name, AutoSize = true };
                check.DataBindings.Add(nameof(CheckBox.Checked), selection, nameof(CheckableFlaggedEnumSettingBase.IsEnabled), false, DataSourceUpdateMode.OnPropertyChanged);
                values.Controls.Add(check);
            }
            var group = new GroupBox { Text = title, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
            group.Controls.Add(values);
            return group;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            WindowUtilities.RestoreWindowPreferences(this, Name);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.Cancel && _codec.AnyChanges(_initialValues))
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
            WindowUtilities.SaveWindowPreferences(this, Name, Core.PreferencesType.Location);
            base.OnFormClosed(e);
        }
    }
}
