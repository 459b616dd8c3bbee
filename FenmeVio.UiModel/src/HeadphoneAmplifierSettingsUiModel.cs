using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Bindable view of the headphone amplifier output: which output drives and which channel senses.
    /// </summary>
    public class HeadphoneAmplifierSettingsUiModel : ConnectorUiModel
    {
        private readonly HeadphoneAmplifierSettings _settings;

        public HeadphoneAmplifierSettingsUiModel(SignalPathSetupMeasurement setup, ISignalPathSetupEditor editor)
        {
            _settings = setup.HeadphoneAmpSettings;
        }

        public EnumSetting<HeadphoneAmplifierOutput> OutputSetting => _settings.OutputSetting;

        public EnumSetting<AmplifierSenseChannel> SenseChannelSetting => _settings.SenseChannelSetting;

        public HeadphoneFaultStatus FaultStatus => _settings.GetHpFaultStatus;
    }
}
