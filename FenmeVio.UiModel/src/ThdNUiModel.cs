using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for THD+N measurements.
    /// </summary>
    public class ThdNUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs a THD+N application model.
        /// </summary>
        private ThdNUiModel(ThdNMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static ThdNUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException unless the measurement is THD+N.
            return new ThdNUiModel((ThdNMeasurement)measurement);
        }
        #endregion
        #region MeasurementUiModel overrides
        public override InputFiltersSettingsContainer InputFilterSettings
        {
            // THD+N shows its filters in the THD+N layout, beside its notch tuning settings. A new
            // wrapper is built on each read.
            get { return new ThdNSettingsContainer(base.InputFilterSettings); }
        }
        #endregion
    }
}
