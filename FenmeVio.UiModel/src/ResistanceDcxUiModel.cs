using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    // An example of a subclass that Adds or changes some non-default behavior as compared to base class and
    // may contain properties and methods specific to the underlying measurement performed
    public class ResistanceDcxUiModel : MeasurementUiModel
    {

        public static ResistanceDcxUiModel CreateObj(BaseMeasurement measurement)
        {
            return new ResistanceDcxUiModel((ResistanceDcxMeasurement)measurement);
        }

        private ResistanceDcxUiModel(ResistanceDcxMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }

        /// <summary>
        /// Both the generator control and the advanced settings panel are hidden for this
        /// measurement.
        /// </summary>
        public override bool ShowGeneratorControl => false;
        public override bool ShowAdvancedSettings => false;
    }
}
