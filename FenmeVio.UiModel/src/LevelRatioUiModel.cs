using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    // An example of a subclass that Adds or changes some non-default behavior as compared to base class and
    // may contain properties and methods specific to the underlying measurement performed
    public class LevelRatioUiModel : MeasurementUiModel
    {

        public static LevelRatioUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException for any measurement other than level ratio;
            // nothing else is overridden.
            return new LevelRatioUiModel((LevelRatioMeasurement)measurement);
        }

        private LevelRatioUiModel(LevelRatioMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }
    }
}
