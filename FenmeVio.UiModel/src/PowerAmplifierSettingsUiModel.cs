using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Bindable view of the power amplifier output: the speaker connection it drives.
    /// </summary>
    public class PowerAmplifierSettingsUiModel : ConnectorUiModel
    {
        private readonly PowerAmplifierSettings _settings;

        public PowerAmplifierSettingsUiModel(SignalPathSetupMeasurement setup, ISignalPathSetupEditor editor)
        {
            _settings = setup.PowerAmpSettings;
        }

        public EnumSetting<PowerAmplifierOutput> OutputSetting => _settings.OutputSetting;

        public PowerAmpFaultStatus FaultStatus => _settings.GetDriverFaultStatus;
    }
}
