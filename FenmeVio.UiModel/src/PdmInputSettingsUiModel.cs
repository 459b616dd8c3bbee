/*
 * Exposes a PDM input's settings for binding and derives the channel count from the data-edge
 * setting. The constructor subscribes to that setting's ValueChanged so NumChannels is
 * re-announced whenever the edge value changes. Dispose unsubscribes and drops the settings.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Om.Common;
using FenmeVio.UiModel.Properties;

namespace FenmeVio.UiModel
{
    public class PdmInputSettingsUiModel : ConnectorUiModel
    {
        private PdmInputSettings _settings;

        public PdmInputSettingsUiModel()
        {
        }

        public PdmInputSettingsUiModel(PdmInputSettings settings)
        {
            _settings = settings;
            // NumChannels has no backing field, so without this handler a view bound to it would
            // keep showing the count for the old data-edge value.
            _settings.DataEdgeSetting.ValueChanged += OnDataEdgeChanged;
        }

        public IEnumSetting<MeasureJitterInputSignal> MeasureJitterSetting
        {
            get { return _settings.MeasureJitterSetting; }
        }

        public IBoolSetting VLimitOnSetting
        {
            get { return _settings.VLimitOnSetting; }
        }

        public IBoolSetting PowerOnSetting
        {
            get { return _settings.PowerOnSetting; }
        }

        public IBoolSetting EnableOutputsSetting
        {
            get { return _settings.EnableOutputsSetting; }
        }

        public IDoubleSetting VddLevelSetting
        {
            get { return _settings.VddLevel; }
        }

        public int NumChannels
        {
            // Computed on each read by Enums.NumChannels from the current data-edge value; nothing
            // is stored.
            get { return Enums.NumChannels(_settings.DataEdgeSetting.Value); }
        }

        public IEnumSetting<InputFrequencyScalingType> ScaleFreqSetting
        {
            get { return _settings.InputFrequencyScalingTypeSetting; }
        }

        public IDoubleSetting FixedRateSetting
        {
            get { return _settings.FixedInputSampleRateSetting; }
        }

        public string PowerOnLabel
        {
            get { return Resources.ReceiverOutputs; }
        }

        private void OnDataEdgeChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged("NumChannels");
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                // The null check covers two cases: the parameterless constructor, which attaches
                // no handler, and a second Dispose after the settings were cleared.
                if (_settings != null)
                {
                    _settings.DataEdgeSetting.ValueChanged -= OnDataEdgeChanged;
                    _settings = null;
                }
            }
        }
    }
}
