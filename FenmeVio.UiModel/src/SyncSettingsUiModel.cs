using System;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using FenmeVio.UiModel.Common;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// View model of the signal path setup's clocks panel: the reference input, the sync output and its
    /// custom rate, and the jitter generator (frequency, and its level in the unit it is set in).
    /// </summary>
    public class SyncSettingsUiModel : DisposableNotifiableBase
    {
        private ClockSyncSettings _settings;

        public SyncSettingsUiModel(ClockSyncSettings settings)
        {
            _settings = settings;
            _settings.JitterSettings.JitterLevelUnitSetting.ValueChanged += OnJitterLevelUnitChanged;
        }

        public EnumSetting<TimebaseReferenceType> RefInputSetting => _settings.RefInputSetting;

        public DoubleSetting RefInputFrequencySetting => _settings.RefInputFrequencySetting;

        public EnumSetting<RefSyncOutputRate> OutputRateSetting => _settings.OutputRateSetting;

        public DoubleSetting OutputCustomRateSetting => _settings.CustomRateSetting;

        public DoubleSetting JitterFrequencySetting => _settings.JitterSettings.JitterFrequencySetting;

        public EnumSetting<JitterGeneratorOutputSignal> JitterLevelUnitSetting => _settings.JitterSettings.JitterLevelUnitSetting;

        /// <summary>The jitter level in the unit chosen: seconds, or unit intervals.</summary>
        public DoubleSetting JitterCurrentLevelSetting =>
            _settings.JitterSettings.JitterLevelUnitSetting.Value == JitterGeneratorOutputSignal.JitterSec
                ? _settings.JitterSettings.JitterLevelSecSetting
                : _settings.JitterSettings.JitterLevelUiSetting;

        private void OnJitterLevelUnitChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(JitterCurrentLevelSetting));
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing && _settings != null)
            {
                _settings.JitterSettings.JitterLevelUnitSetting.ValueChanged -= OnJitterLevelUnitChanged;
                _settings = null;
            }
        }
    }
}
