/*
 * Exposes the setup's serial receive module settings for binding. Each property passes straight
 * through to the SerialRxModSettings object captured in the constructor.
 */
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.FenmeVio.UserModelServices;

namespace FenmeVio.UiModel
{
    public class DigitalSerialInputSettingsUiModel : ConnectorUiModel
    {
        private readonly SerialRxModuleSettings _settings;

        public DigitalSerialInputSettingsUiModel()
        {
        }

        /// <summary>
        /// Only the module settings are kept, not the setup. No events are subscribed, so there is
        /// nothing to detach on disposal.
        /// </summary>
        public DigitalSerialInputSettingsUiModel(SignalPathSetupMeasurement setup)
        {
            _settings = setup.SerialRxModSettings;
        }

        public IEnumSetting<SerialChannels> NumberOfChannelsSetting => _settings.ChannelsSetting;

        public IStringSetting ConfigNameSetting => _settings.NameSetting;

        public IBoolSetting OutputsEnabledSetting => _settings.EnableOutputsSetting;

        public IEnumSetting<MeasureJitterInputSignal> MeasureJitterSetting
        {
            get { return _settings.MeasureJitterSetting; }
        }

        public IEnumSetting<InputFrequencyScalingType> ScaleFreqSetting
        {
            get { return _settings.InputFrequencyScalingTypeSetting; }
        }

        public IDoubleSetting FixedRateSetting
        {
            get { return _settings.FixedInputSampleRateSetting; }
        }
    }
}
