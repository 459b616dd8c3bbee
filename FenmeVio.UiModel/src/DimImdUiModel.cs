using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for dim IMD measurements.
    /// </summary>
    public class DimImdUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs a dim IMD application model.
        /// </summary>
        private DimImdUiModel(DimImdMeasurement measurement) : 
            base(measurement, measurement.ResultCollection)
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static DimImdUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException unless the measurement is dim IMD. Only the
            // advanced settings help topic is overridden.
            return new DimImdUiModel((DimImdMeasurement)measurement);
        }
        #endregion
        #region MeasurementUiModel overrides
        /// <summary>
        /// <see cref="MeasurementUiModel.AdvancedSettingsHelpId" />
        /// </summary>
        public override HelpContextId AdvancedSettingsHelpId => HelpContextId.DimImdAdvancedSettings;
        #endregion
    }
}
