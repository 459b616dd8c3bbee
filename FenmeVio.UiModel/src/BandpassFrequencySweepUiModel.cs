/*
 * Adapts a bandpass frequency sweep measurement for the UI layer, created through the static
 * factory that narrows a general measurement to this type. Each read of the advanced-settings
 * property builds a new parameter object from the measurement, the settling parameters, the
 * generator-active flag and the internal generator's waveform settings, without output channel
 * assignments.
 */
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    public class BandpassFrequencySweepUiModel : MeasurementUiModel
    {
        public static BandpassFrequencySweepUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException for any other measurement type, and a null
            // argument fails in the constructor when ResultCollection is read.
            return new BandpassFrequencySweepUiModel((BandpassFrequencySweepMeasurement)measurement);
        }

        private BandpassFrequencySweepUiModel(BandpassFrequencySweepMeasurement measurement) : base(measurement, measurement.ResultCollection)
        {
           
        }

        private BandpassFrequencySweepMeasurement Bp => (BandpassFrequencySweepMeasurement)Measurement;
        public override AdvancedSettingsParameters AdvancedSettingsParams
        {
            get
            {
                return new AdvancedSettingsParameters(Measurement,
                    GetSettlingParametersArray,
                    Measurement.ContextRecord.GeneratorActive,
                    Bp.InternalGenerator.InternalWaveformSettings,
                    outputChannelAssignments: null,
                    helpContextId: HelpContextId.LevelTriggersMeasurement
                );
            }
        }
    }
}
