using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for level and gain measurements.
    /// </summary>
    public class LevelAndGainUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs a level and gain application model.
        /// </summary>
        private LevelAndGainUiModel(LevelAndGainMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static LevelAndGainUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException unless the measurement is level and gain.
            return new LevelAndGainUiModel((LevelAndGainMeasurement)measurement);
        }
        #endregion
    }
}
