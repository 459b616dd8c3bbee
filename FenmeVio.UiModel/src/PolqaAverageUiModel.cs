/*
 * Presents a POLQA average measurement with only the base behavior. CreateObj casts its argument,
 * so it throws for any other measurement type.
 */
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    public class PolqaAverageUiModel : MeasurementUiModel
    {
        public static PolqaAverageUiModel CreateObj(BaseMeasurement measurement)
        {
            return new PolqaAverageUiModel((PolqaAverageMeasurement)measurement);
        }

        private PolqaAverageUiModel(PolqaAverageMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }
    }
}
