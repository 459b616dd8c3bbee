using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    // An example of a subclass that Adds or changes some non-default behavior as compared to base class and
    // may contain properties and methods specific to the underlying measurement performed
    public class ModulatedNoiseUiModel : MeasurementUiModel
    {

        public static ModulatedNoiseUiModel CreateObj(BaseMeasurement measurement)
        {
            return new ModulatedNoiseUiModel((ModulatedNoiseMeasurement)measurement);
        }

        private ModulatedNoiseUiModel(ModulatedNoiseMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }
        /// <summary>
        /// This gives the advanced settings panel its own modulated noise help topic.
        /// </summary>
        public override HelpContextId AdvancedSettingsHelpId => HelpContextId.ModulatedNoiseAdvancedSettingsHelpID;
    }
}
