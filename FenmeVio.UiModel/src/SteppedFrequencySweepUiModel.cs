/*
 * Adapts a stepped frequency sweep measurement for the UI layer. Advanced settings are built from
 * the settling parameters, the generator-active flag and the internal generator's waveform
 * settings, with no output channel assignments.
 */
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    public class SteppedFrequencySweepUiModel : MeasurementUiModel
    {
        public static SteppedFrequencySweepUiModel CreateObj(BaseMeasurement measurement)
        {
            return new SteppedFrequencySweepUiModel((SteppedFrequencySweepMeasurement)measurement);
        }

        /// <summary>
        /// This constructor is public, so callers can skip the factory; passing null fails when
        /// ResultCollection is read.
        /// </summary>
        public SteppedFrequencySweepUiModel(SteppedFrequencySweepMeasurement measurement) : base(measurement, measurement.ResultCollection)
        {

        }

        public override AdvancedSettingsParameters AdvancedSettingsParams
        {
            get
            {
                // The cast is repeated on every read because the base class stores the measurement
                // under its general type.
                var sfs = (SteppedFrequencySweepMeasurement)Measurement;

                return new AdvancedSettingsParameters(Measurement,
                    GetSettlingParametersArray,
                    Measurement.ContextRecord.GeneratorActive,
                    sfs.InternalGenerator.InternalWaveformSettings,
                    outputChannelAssignments: null,
                    helpContextId: HelpContextId.LevelTriggersMeasurement
                    );
            }
        }
    }
}
