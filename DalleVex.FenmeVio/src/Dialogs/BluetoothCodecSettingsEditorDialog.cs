using System.Collections.Generic;
using System.Windows.Forms;
using DalleVex.Components;
using DalleVex.FenmeVio.UserModel.Bluetooth;

namespace DalleVex.FenmeVio.Dialogs
{
    /// <summary>
    /// The settings of one A2DP codec: a box for each sample rate, channel mode or MPEG version
    /// the codec may use, and AAC's variable bit rate. The settings change as they are ticked;
    /// Cancel puts back the values the dialog opened with, after asking.
    /// </summary>
    internal class BluetoothCodecSettingsEditorDialog : RestoreOnCancelDialog
    {
        public BluetoothCodecSettingsEditorDialog(BluetoothCodecModel codec)
            : base(codec.CacheValues(), codec.AnyChanges, CodecOptions(codec), Core.PreferencesType.Location)
        {
            Text = string.Format(Properties.Resources.BluetoothCodecSettingsTitle, codec.Name);
            Name = "BluetoothCodecSettingsEditorDialog";
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FormBorderStyle = FormBorderStyle.FixedDialog;
        }

        /// <summary>A box for each option list of the codec, and AAC's variable bit rate.</summary>
        private static Control CodecOptions(BluetoothCodecModel codec)
        {
            var layout = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoSize = true, Padding = new Padding(8) };
            foreach (KeyValuePair<string, IEnumerable<CheckableFlaggedEnumSettingBase>> group in SelectionGroups(codec))
            {
                layout.Controls.Add(SelectionGroup(group.Key, group.Value));
            }
            if (codec is AacCodecModel aac)
            {
                layout.Controls.Add(new SettingCheckBox { Text = Properties.Resources.BluetoothCodecVariableBitRate, Setting = aac.VbrSetting, AutoSize = true });
            }
            return layout;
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
    }
}
