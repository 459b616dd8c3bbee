/*
 * Presents a TEDS data measurement with Start always shown and both the generator control and the
 * advanced settings hidden. CreateObj accepts only a TedsDataMeasurement, and any other type fails
 * its cast.
 */
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    // TEDS Data UI Model
    public class TedsDataUiModel : MeasurementUiModel
    {
        public static TedsDataUiModel CreateObj(BaseMeasurement measurement)
        {
            return new TedsDataUiModel((TedsDataMeasurement)measurement);
        }

        private TedsDataUiModel(TedsDataMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }

        public override bool AlwaysShowStart => true;
        public override bool ShowGeneratorControl => false;
        public override bool ShowAdvancedSettings => false;
    }
}
