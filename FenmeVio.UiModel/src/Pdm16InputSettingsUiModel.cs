/*
 * Exposes a multi-channel PDM input's settings for binding, each property reading through the
 * settings object passed to the constructor. Property and setting names differ in two places:
 * VddOnSetting maps to the settings' VLimitOnSetting, and ClockOnSetting maps to
 * EnableClkOutputsSetting.
 */
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.FenmeVio.UserModelServices;

namespace FenmeVio.UiModel
{
    public class Pdm16InputSettingsUiModel : ConnectorUiModel
    {
        private MultiChPdmInputSettings _settings;

        public Pdm16InputSettingsUiModel(MultiChPdmInputSettings settings)
        {
            _settings = settings;
        }

        public IBoolSetting VddOnSetting
        {
            get { return _settings.VLimitOnSetting; }
        }

        public IDoubleSetting VddLevelSetting
        {
            get { return _settings.VddLevel; }
        }

        public IBoolSetting PowerOnSetting
        {
            get { return _settings.PowerOnSetting; }
        }

        public IEnumSetting<InputFrequencyScalingType> ScaleFreqSetting
        {
            get { return _settings.InputFrequencyScalingTypeSetting; }
        }

        public IDoubleSetting FixedRateSetting
        {
            get { return _settings.FixedInputSampleRateSetting; }
        }

        public IIntSetting NumChannelsSetting
        {
            get { return _settings.ChannelCount; }
        }

        public IBoolSetting ClockOnSetting
        {
            get { return _settings.EnableClkOutputsSetting; }
        }

        /// <summary>
        /// The settings reference is cleared whatever the disposing flag. No events need detaching,
        /// because none were attached.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            _settings = null;
        }

    }
}
