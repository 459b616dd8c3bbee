using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for bandpass level measurements.
    /// </summary>
    public class BandpassLevelUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs a bandpass level application model.
        /// </summary>
        private BandpassLevelUiModel(BandpassLevelMeasurement measurement) : 
            base(measurement, measurement.ResultCollection)
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static BandpassLevelUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException unless the measurement is bandpass level. This
            // model adds nothing to the base.
            return new BandpassLevelUiModel((BandpassLevelMeasurement)measurement);
        }
        #endregion
    }
}
