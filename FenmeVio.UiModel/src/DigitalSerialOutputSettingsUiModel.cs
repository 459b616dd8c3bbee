/*
 * Passes the serial transmit module's dither, frequency-scaling and fixed-rate settings through
 * for binding, reading each from the constructor's settings object on every access; it subscribes
 * to nothing and so needs no cleanup.
 */
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.FenmeVio.UserModelServices;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Bindable view of the serial transmit module settings.
    /// </summary>
    public class DigitalSerialOutputSettingsUiModel : ConnectorUiModel
    {
        private readonly SerialTxModuleSettings _settings;

        public DigitalSerialOutputSettingsUiModel(SerialTxModuleSettings settings)
        {
            _settings = settings;
        }

        public IBoolSetting DitherSetting => _settings.DitherSetting;

        public IEnumSetting<ScaleDigitalOutputFreqBy> ScaleFreqSetting => _settings.ScaleFreqBySetting;

        public IDoubleSetting FixedRateSetting => _settings.FixedRateSetting;
    }
}
