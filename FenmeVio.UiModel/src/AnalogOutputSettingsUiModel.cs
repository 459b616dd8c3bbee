/*
 * Holds the setup's analog output channel settings from construction and hands out their setting
 * objects unchanged. The output configuration is looked up through those channel settings on every
 * access rather than stored.
 */
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Bindable view of the analog output: channel count, ranges, and the per-channel configuration,
    /// source impedance and polarity of the output configuration settings.
    /// </summary>
    public class AnalogOutputSettingsUiModel : ConnectorUiModel
    {
        private readonly AnalogOutputChannelSettings _channelSettings;

        public AnalogOutputSettingsUiModel(SignalPathSetupMeasurement setup, ISignalPathSetupEditor editor)
        {
            // Only the channel settings are kept; neither the setup nor the editor is stored.
            _channelSettings = setup.AnalogOutputChannelSettings;
        }

        /// <summary>
        /// Because this is read anew on each access, every property below reaches whatever
        /// configuration the channel settings hold at that moment.
        /// </summary>
        private AnalogOutputConfigurationSettings Configuration => _channelSettings.AnalogOutputConfiguration;

        public IntSetting NumChannelsSetting => _channelSettings.NumChannelsSetting;

        public AnalogOutputRanges RangeSettings => _channelSettings.AnalogRangeSettings;

        public BoolSetting TrackCh1Setting => Configuration.ConfigTrackCh1Setting;

        public EnumSetting<AnalogBalancedOutputConfigurationType> Config1Setting => Configuration.Config1Setting;

        public EnumSetting<AnalogBalancedOutputConfigurationType> Config2Setting => Configuration.Config2Setting;

        public EnumSetting<AnalogBalancedSourceImpedance> BalancedTerm1Setting => Configuration.BalancedTerm1Setting;

        public EnumSetting<AnalogBalancedSourceImpedance> BalancedTerm2Setting => Configuration.BalancedTerm2Setting;

        public EnumSetting<AnalogUnbalancedSourceImpedance> UnbalancedTerm1Setting => Configuration.UnbalancedTerm1Setting;

        public EnumSetting<AnalogUnbalancedSourceImpedance> UnbalancedTerm2Setting => Configuration.UnbalancedTerm2Setting;

        public BoolSetting Invert1Setting => Configuration.Invert1;

        public BoolSetting Invert2Setting => Configuration.Invert2;
    }
}
