using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for CMRR measurements.
    /// </summary>
    public class CmrrUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs a CMRR application model.
        /// </summary>
        private CmrrUiModel(CmrrMeasurement measurement) : 
            base(measurement, measurement.ResultCollection)
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static CmrrUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException unless the measurement is CMRR. Only the help
            // topic is overridden, and the IEC variant and dynamic range use the same one.
            return new CmrrUiModel((CmrrMeasurement)measurement);
        }
        #endregion
        #region Base members overrides
        /// <summary>
        /// <see cref="MeasurementUiModel.AdvancedSettingsHelpId" />
        /// </summary>
        public override HelpContextId AdvancedSettingsHelpId => HelpContextId.CmrrAdvancedSettings;
        #endregion
    }
}
