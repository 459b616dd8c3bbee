using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for delay calibration measurements.
    /// </summary>
    public class DelayCalibrationUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs a delay calibration application model.
        /// </summary>
        private DelayCalibrationUiModel(DelayCalibrationMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static DelayCalibrationUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException unless the measurement is delay calibration.
            return new DelayCalibrationUiModel((DelayCalibrationMeasurement)measurement);
        }
        #endregion
    }
}
