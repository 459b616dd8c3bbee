/*
 * Adapts an interchannel phase measurement for the UI layer, passing it and its result collection
 * to the base model unchanged.
 */
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    public class InterchannelPhaseUiModel : MeasurementUiModel
    {
        public static InterchannelPhaseUiModel CreateObj(BaseMeasurement measurement)
        {
            // Throws InvalidCastException for other measurement types.
            return new InterchannelPhaseUiModel((InterchannelPhaseMeasurement)measurement);
        }

        private InterchannelPhaseUiModel(InterchannelPhaseMeasurement measurement) : base(measurement, measurement.ResultCollection)
        {
           
        }
    }
}
