using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for chirp delay calibration measurements.
    /// </summary>
    public class DelayChirpCalibrationUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs a chirp delay calibration application model.
        /// </summary>
        private DelayChirpCalibrationUiModel(DelayChirpCalibrationMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static DelayChirpCalibrationUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException unless the measurement is chirp delay calibration.
            return new DelayChirpCalibrationUiModel((DelayChirpCalibrationMeasurement)measurement);
        }
        #endregion
    }
}
