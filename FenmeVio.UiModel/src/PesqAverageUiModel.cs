/*
 * Presents a PESQ average measurement with only the base behavior. CreateObj casts its argument,
 * so it throws for any other measurement type.
 */
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    public class PesqAverageUiModel : MeasurementUiModel
    {
        public static PesqAverageUiModel CreateObj(BaseMeasurement measurement)
        {
            return new PesqAverageUiModel((PesqAverageMeasurement)measurement);
        }

        private PesqAverageUiModel(PesqAverageMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }
    }
}
