using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    // An example of a subclass that Adds or changes some non-default behavior as compared to base class and
    // may contain properties and methods specific to the underlying measurement performed
    public class DcLevelDcxUiModel : MeasurementUiModel
    {

        public static DcLevelDcxUiModel CreateObj(BaseMeasurement measurement)
        {
            return new DcLevelDcxUiModel((DcLevelDcxMeasurement)measurement);
        }

        private DcLevelDcxUiModel(DcLevelDcxMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }

        /// <summary>
        /// This gives the advanced settings panel the DCX DC level help topic.
        /// </summary>
        public override HelpContextId AdvancedSettingsHelpId => HelpContextId.DcLevelDcxAdvancedSettingsHelpID;
    }
}
