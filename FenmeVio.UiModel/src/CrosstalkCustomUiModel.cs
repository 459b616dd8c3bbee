using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for custom crosstalk measurements.
    /// </summary>
    public class CrosstalkCustomUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs a custom crosstalk application model.
        /// </summary>
        private CrosstalkCustomUiModel(CrosstalkCustomMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static CrosstalkCustomUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException unless the measurement is custom crosstalk.
            return new CrosstalkCustomUiModel((CrosstalkCustomMeasurement)measurement);
        }
        #endregion
    }
}
