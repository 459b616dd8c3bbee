using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Om.Common;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Advanced settings of the multitone analyzer: the dialog adds its trigger timeout and frequency correction
    /// settings, read from the measurement.
    /// </summary>
    public class AdvancedMultitoneParameters : AdvancedSettingsParameters
    {
        public AdvancedMultitoneParameters(MultitoneAnalyzerMeasurement measurement, IBoolKind_ReadOnly generatorActive,
            WaveformFileSettings waveformSettings, MultitoneGenerator generator)
            : base(measurement, generator, null, generatorActive, waveformSettings, null, null, null, null, null)
        {
            Measurement = measurement;
        }

        public MultitoneAnalyzerMeasurement Measurement { get; }
    }
}
