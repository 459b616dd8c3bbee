/*
 * Exposes a PDM output's interpolation, modulator, frequency-scaling, fixed-rate and enable
 * settings for binding. The settings object is taken from the setup once in the constructor. The
 * properties therefore keep reading that instance even if the setup's PdmOutSettings later returns
 * another. Nothing is subscribed, so there is no cleanup.
 */
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.FenmeVio.UserModelServices;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Bindable view of a PDM output's settings.
    /// </summary>
    public class PdmOutputSettingsUiModel : ConnectorUiModel
    {
        private readonly PdmOutputSettings _settings;

        public PdmOutputSettingsUiModel(SignalPathSetupMeasurement setup)
        {
            _settings = setup.PdmOutSettings;
        }

        public IEnumSetting<PdmInterpolationRatio> InterpolationSetting => _settings.InterpolationSetting;

        public IEnumSetting<PdmModulatorOrder> ModulatorOrderSetting => _settings.ModulatorOrderSetting;

        public IEnumSetting<PdmModulatorOsr> ModulatorOsrSetting => _settings.ModulatorOsrSetting;

        public IEnumSetting<ScalePdmOutputFreqBy> ScaleFreqSetting => _settings.ScaleBySetting;

        public IDoubleSetting FixedRateSetting => _settings.FixedRate;

        public IBoolSetting EnableOutputsSetting => _settings.EnableOutputsSetting;
    }
}
