using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    // An example of a subclass that Adds or changes some non-default behavior as compared to base class and
    // may contain properties and methods specific to the underlying measurement performed
    public class CrosstalkFrequencySweepCustomUiModel : MeasurementUiModel
    {

        public static CrosstalkFrequencySweepCustomUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException for any other measurement type, so the factory
            // must be registered only for the custom crosstalk sweep.
            return new CrosstalkFrequencySweepCustomUiModel((CrosstalkFrequencySweepCustomMeasurement)measurement);
        }

        private CrosstalkFrequencySweepCustomUiModel(CrosstalkFrequencySweepCustomMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }

        public override AdvancedSettingsParameters AdvancedSettingsParams =>
            new AdvancedSettingsParameters(Measurement, GetSettlingParametersArray, Measurement.ContextRecord.GeneratorActive, null, null, null, null, null, AdvancedSettingsHelpId);

        /// <summary>
        /// This shares the help topic of the one-channel-driven crosstalk sweep rather than having
        /// a topic of its own.
        /// </summary>
        public override HelpContextId AdvancedSettingsHelpId => HelpContextId.CrosstalkFrequencySweepOneChannelDrivenAdvancedSettingsHelpID;
    }
}
