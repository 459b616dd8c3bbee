using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for signal to noise ratio measurements.
    /// </summary>
    public class SignalToNoiseRatioUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs a signal to noise ratio application model.
        /// </summary>
        private SignalToNoiseRatioUiModel(SignalToNoiseRatioMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static SignalToNoiseRatioUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException unless the measurement is signal to noise ratio.
            return new SignalToNoiseRatioUiModel((SignalToNoiseRatioMeasurement)measurement);
        }
        #endregion
    }
}
