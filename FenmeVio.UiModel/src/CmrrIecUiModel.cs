using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for CMRR IEC 60268 measurements.
    /// </summary>
    public class CmrrIecUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs a CMRR IEC 60268 application model.
        /// </summary>
        private CmrrIecUiModel(CmrrIecMeasurement measurement) : 
            base(measurement, measurement.ResultCollection)
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static CmrrIecUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException unless the measurement is CMRR IEC. This model
            // uses the same CMRR help topic as the plain CMRR model.
            return new CmrrIecUiModel((CmrrIecMeasurement)measurement);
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
