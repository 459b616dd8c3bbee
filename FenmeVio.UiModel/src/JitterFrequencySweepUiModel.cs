using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Properties;

namespace FenmeVio.UiModel
{
    // An example of a subclass that Adds or changes some non-default behavior as compared to base class and
    // may contain properties and methods specific to the underlying measurement performed
    public class JitterFrequencySweepUiModel : MeasurementUiModel
    {
        private JitterFrequencySweepMeasurement Jitter => (JitterFrequencySweepMeasurement)Measurement;

        public static JitterFrequencySweepUiModel CreateObj(BaseMeasurement measurement)
        {
            return new JitterFrequencySweepUiModel((JitterFrequencySweepMeasurement)measurement);
        }

        private JitterFrequencySweepUiModel(JitterFrequencySweepMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }

        /// <summary>
        /// The generator group is labelled as the audio generator.
        /// </summary>
        public override string GeneratorGroupLabel => UserModelResources.Header_AudioGenerator;

        public override AdvancedSettingsParameters AdvancedSettingsParams =>
            new AdvancedSettingsParameters(Jitter, GetSettlingParametersArray, Jitter.ContextRecord.GeneratorActive, Jitter.InternalGenerator.InternalWaveformSettings, null, null, null, null, HelpContextId.JitterFrequencySweepAdvancedSettingsHelpID);
    }
}
