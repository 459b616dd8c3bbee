/*
 * Gathers what the measurement recorder's advanced settings dialog needs. The base parameters take
 * the measurement, the sine generator, its internal waveform settings and the generator-active
 * flag, with the remaining base arguments null, and the bandwidth setting is kept beside them.
 */
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Om.Common;

namespace FenmeVio.UiModel
{
    /// <summary>Advanced settings of the measurement recorder: the dialog adds its analog input bandwidth.</summary>
    public class AdvancedMeasurementRecorderParameters : AdvancedSettingsParameters
    {
        public AdvancedMeasurementRecorderParameters(BaseMeasurement measurement, IBoolKind_ReadOnly generatorActive,
            BaseSineGenerator generator, SignalAnalyzerBandwidthSetting bandwidthSetting)
            : base(measurement, generator, null, generatorActive, generator?.InternalWaveformSettings, null, null, null, null, null)
        {
            BandwidthSetting = bandwidthSetting;
        }

        public SignalAnalyzerBandwidthSetting BandwidthSetting { get; }
    }
}
