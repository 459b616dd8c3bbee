/*
 * Gathers what the noise recorder's advanced settings dialog needs. The base parameters take the
 * measurement, the generator-active flag and the given waveform file settings, and the bandwidth
 * setting is kept beside them for the dialog.
 */
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Om.Common;

namespace FenmeVio.UiModel
{
    /// <summary>Advanced settings of the noise recorder: the dialog adds its analog input bandwidth.</summary>
    public class AdvancedNoiseRecorderParameters : AdvancedSettingsParameters
    {
        public AdvancedNoiseRecorderParameters(BaseMeasurement measurement, IBoolKind_ReadOnly generatorActive,
            WaveformFileSettings waveformSettings, SignalAnalyzerBandwidthSetting bandwidthSetting)
            : base(measurement, null, generatorActive, waveformSettings)
        {
            BandwidthSetting = bandwidthSetting;
        }

        public SignalAnalyzerBandwidthSetting BandwidthSetting { get; }
    }
}
