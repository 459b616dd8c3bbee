using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Properties;

namespace FenmeVio.UiModel
{
    // An example of a subclass that Adds or changes some non-default behavior as compared to base class and
    // may contain properties and methods specific to the underlying measurement performed
    public class JitterLevelSweepUiModel : MeasurementUiModel
    {
        /// <summary>
        /// This wraps the base input filter settings in the THD+N container, and a new wrapper is
        /// built on every read.
        /// </summary>
        public override InputFiltersSettingsContainer InputFilterSettings => new ThdNSettingsContainer(base.InputFilterSettings);
        private JitterLevelSweepMeasurement Jitter => (JitterLevelSweepMeasurement)Measurement;

        public static JitterLevelSweepUiModel CreateObj(BaseMeasurement measurement)
        {
            return new JitterLevelSweepUiModel((JitterLevelSweepMeasurement)measurement);
        }

        private JitterLevelSweepUiModel(JitterLevelSweepMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }

        /// <summary>
        /// The generator group is labelled as the audio generator, the same as in the frequency
        /// sweep.
        /// </summary>
        public override string GeneratorGroupLabel => UserModelResources.Header_AudioGenerator;

        public override AdvancedSettingsParameters AdvancedSettingsParams => 
            new AdvancedSettingsParameters(Jitter, GetSettlingParametersArray, Jitter.ContextRecord.GeneratorActive, Jitter.InternalGenerator.InternalWaveformSettings, null, null, null, null, HelpContextId.JitterFrequencySweepAdvancedSettingsHelpID);
    }
}
