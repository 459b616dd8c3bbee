using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    // An example of a subclass that Adds or changes some non-default behavior as compared to base class and
    // may contain properties and methods specific to the underlying measurement performed
    public class CrosstalkFrequencySweepOneChannelDrivenUiModel : MeasurementUiModel
    {

        public static CrosstalkFrequencySweepOneChannelDrivenUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException if the factory is handed any other measurement
            // type, so a wrong registration fails at creation rather than later.
            return new CrosstalkFrequencySweepOneChannelDrivenUiModel((CrosstalkFrequencySweepOneChannelDrivenMeasurement)measurement);
        }

        private CrosstalkFrequencySweepOneChannelDrivenUiModel(CrosstalkFrequencySweepOneChannelDrivenMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }

        /// <summary>
        /// A new parameters object is built on every read, so the generator state and help id
        /// reflect the measurement at that moment.
        /// </summary>
        public override AdvancedSettingsParameters AdvancedSettingsParams =>
            new AdvancedSettingsParameters(Measurement, GetSettlingParametersArray, Measurement.ContextRecord.GeneratorActive, null, null, null, null,null, AdvancedSettingsHelpId);

        public override HelpContextId AdvancedSettingsHelpId => HelpContextId.CrosstalkFrequencySweepOneChannelDrivenAdvancedSettingsHelpID;
    }
}
