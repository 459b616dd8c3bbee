/*
 * Presents a VDD ramp measurement with the base behavior, changing only the help topic used by the
 * advanced settings. CreateObj casts its argument, so it throws for any other measurement type.
 */
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    // VDD Ramp UI model
    public class VddRampUiModel : MeasurementUiModel
    {
        public static VddRampUiModel CreateObj(BaseMeasurement measurement)
        {
            return new VddRampUiModel((VddRampMeasurement)measurement);
        }

        private VddRampUiModel(VddRampMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }

        public override HelpContextId AdvancedSettingsHelpId => HelpContextId.VddRampAdvancedSettingsHelpId;
    }
}
