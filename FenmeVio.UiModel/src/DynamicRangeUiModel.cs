using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for dynamic range (EIAJ) measurements.
    /// </summary>
    public class DynamicRangeUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs a dynamic range application model.
        /// </summary>
        private DynamicRangeUiModel(DynamicRangeMeasurement measurement) : 
            base(measurement, measurement.ResultCollection)
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static DynamicRangeUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException unless the measurement is dynamic range. Its
            // help topic is the CMRR advanced settings topic, which it shares with both CMRR
            // models.
            return new DynamicRangeUiModel((DynamicRangeMeasurement)measurement);
        }
        #endregion
        #region MeasurementUiModel overrides
        /// <summary>
        /// <see cref="MeasurementUiModel.AdvancedSettingsHelpId" />
        /// </summary>
        public override HelpContextId AdvancedSettingsHelpId => HelpContextId.CmrrAdvancedSettings;
        #endregion
    }
}
