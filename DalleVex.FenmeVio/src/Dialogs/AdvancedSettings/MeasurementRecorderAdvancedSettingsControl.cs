/*
 * Binds the bandwidth combo box to the recorder's bandwidth setting, and ties the Visible property
 * of both the box and its label to that same setting.
 */
using FenmeVio.UiModel;
using static DalleVex.FenmeVio.Controls.EventBindings;

namespace DalleVex.FenmeVio.Dialogs.AdvancedSettings
{
    internal partial class MeasurementRecorderAdvancedSettingsControl : System.Windows.Forms.UserControl
    {
        public MeasurementRecorderAdvancedSettingsControl(AdvancedMeasurementRecorderParameters parms)
        {
            InitializeComponent();

            settingComboBoxBandwidth.Setting = parms.BandwidthSetting;
            // Each control needs its own Set call, and both calls use the same setting.
            Set(labelBandwidth, parms.BandwidthSetting, Type.Visible);
            Set(settingComboBoxBandwidth, parms.BandwidthSetting, Type.Visible);
        }
    }
}
