using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for IMD measurements.
    /// </summary>
    public class ImdUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs an IMD application model.
        /// </summary>
        private ImdUiModel(ImdMeasurement measurement) : 
            base(measurement, measurement.ResultCollection)
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static ImdUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException unless the measurement is IMD. Only the
            // advanced settings help topic is overridden.
            return new ImdUiModel((ImdMeasurement)measurement);
        }
        #endregion
        #region MeasurementUiModel overrides
        /// <summary>
        /// <see cref="MeasurementUiModel.AdvancedSettingsHelpId" />
        /// </summary>
        public override HelpContextId AdvancedSettingsHelpId => HelpContextId.ImdAdvancedSettings;
        #endregion
    }
}
