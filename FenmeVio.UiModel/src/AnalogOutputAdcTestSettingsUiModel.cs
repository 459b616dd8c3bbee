/*
 * Exposes the signal path setup's VBias ADC test settings for binding, passing each setting object
 * through unchanged. It subscribes to AdcTestActiveChanged when created and raises a change for
 * AdcTestActive each time the event fires. Dispose unsubscribes, so the model must be disposed or
 * the settings' event keeps it reachable.
 */
using System;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Bindable view of the ADC test output: the bias voltage, its automatic switch-on, and the pin
    /// voltage protection, with whether the ADC test is active now.
    /// </summary>
    public class AnalogOutputAdcTestSettingsUiModel : ConnectorUiModel
    {
        private AdcTestSettings _settings;

        public AnalogOutputAdcTestSettingsUiModel(SignalPathSetupMeasurement setup, ISignalPathSetupEditor editor)
        {
            _settings = setup.VBiasSettings;
            _settings.AdcTestActiveChanged += OnAdcTestActiveChanged;
        }

        public BoolSetting VBiasEnabledSetting => _settings.Enable1Setting;

        public DoubleSetting VBiasSetting => _settings.Ch1Setting;

        public BoolSetting VBiasAutoOnSetting => _settings.AutoOnSetting;

        public BoolSetting PinVoltageProtectionSetting => _settings.ProtectionSetting;

        public DoubleSetting PinVoltageMaximumSetting => _settings.PositivePMax1Setting;

        public DoubleSetting PinVoltageMinimumSetting => _settings.NegativePMax1Setting;

        public bool AdcTestAllowed => _settings.AdcTestAllowed;

        /// <summary>
        /// Bound controls learn of changes to this value through OnAdcTestActiveChanged.
        /// </summary>
        public bool AdcTestActive => _settings.AdcTestActive;

        private void OnAdcTestActiveChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(AdcTestActive));
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // The null check makes a second Dispose skip the unsubscribe; after disposal _settings
            // is null, so the setting properties can no longer be read.
            if (disposing && _settings != null)
            {
                _settings.AdcTestActiveChanged -= OnAdcTestActiveChanged;
                _settings = null;
            }
        }
    }
}
