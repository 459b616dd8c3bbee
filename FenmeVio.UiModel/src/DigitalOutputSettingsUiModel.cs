using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Bindable view of the digital (AES/S-PDIF and its loopbacks) output: bit depth, dither,
    /// professional or consumer format, and how the output sample rate is scaled.
    /// </summary>
    public class DigitalOutputSettingsUiModel : ConnectorUiModel
    {
        private readonly SpdifDigitalOutputSettings _settings;

        public DigitalOutputSettingsUiModel(SignalPathSetupMeasurement setup)
        {
            _settings = setup.SpdifOutputSettings;
        }

        public IntSetting BitDepthSetting => _settings.OutputBitDepthSetting;

        public BoolSetting DitherSetting => _settings.OutputDitherSetting;

        public BoolSetting ProfessionalSetting => _settings.ProfessionalSetting;

        public EnumSetting<ScaleDigitalOutputFreqBy> ScaleFreqBySetting => _settings.ScaleFreqBySetting;

        public DoubleSetting FixedRateSetting => _settings.FixedRateSetting;
    }
}
