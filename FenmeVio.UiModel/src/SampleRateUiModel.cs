using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    // An example of a subclass that Adds or changes some non-default behavior as compared to base class and
    // may contain properties and methods specific to the underlying measurement performed
    public class SampleRateUiModel : MeasurementUiModel
    {
        public static SampleRateUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException for any measurement other than sample rate; the
            // base defaults apply.
            return new SampleRateUiModel((SampleRateMeasurement)measurement);
        }

        private SampleRateUiModel(SampleRateMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }
    }
}
