using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for frequency response (chirp) measurements.
    /// </summary>
    public class FrequencyResponseUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs a frequency response application model.
        /// </summary>
        private FrequencyResponseUiModel(FrequencyResponseMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static FrequencyResponseUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException unless the measurement is frequency response (chirp).
            return new FrequencyResponseUiModel((FrequencyResponseMeasurement)measurement);
        }
        #endregion
    }
}
