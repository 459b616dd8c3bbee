/*
 * Adapts a stepped level sweep measurement for the UI layer, adding THD+N input filter settings
 * and generator-driven advanced settings. Both properties build new objects on each read, so they
 * follow the measurement's current state.
 */
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    public class SteppedLevelSweepUiModel : MeasurementUiModel
    {
        public static SteppedLevelSweepUiModel CreateObj(BaseMeasurement measurement)
        {
            return new SteppedLevelSweepUiModel((SteppedLevelSweepMeasurement)measurement);
        }

        private SteppedLevelSweepUiModel(SteppedLevelSweepMeasurement measurement) : base(measurement, measurement.ResultCollection)
        {
           
        }

        /// <summary>
        /// Casting again on each access, which throws if Measurement was not built by the factory's
        /// type.
        /// </summary>
        private SteppedLevelSweepMeasurement Sls => (SteppedLevelSweepMeasurement)Measurement;

        /// <summary>
        /// The base filter settings are wrapped, not copied, in a THD+N container each time this is
        /// read.
        /// </summary>
        public override InputFiltersSettingsContainer InputFilterSettings => new ThdNSettingsContainer(base.InputFilterSettings);

        public override AdvancedSettingsParameters AdvancedSettingsParams
        {
            get
            {
                var generator = Sls.InternalGenerator;
                // No waveform settings are passed; the generator's frequency, dual-sine frequency
                // B and variable-phase phase B are passed instead.
                return new AdvancedSettingsParameters(Measurement,
                    GetSettlingParametersArray,
                    Measurement.ContextRecord.GeneratorActive,
                    waveformSettings: null,
                    frequency: generator.Frequency,
                    frequencyB: generator.SineDual.FrequencyB,
                    phaseB:generator.SineVarPhase.PhaseB,
                    outputChannelAssignments: (IOutputChannelAssignments)generator.SineDual);
            }
        }
    }
}
