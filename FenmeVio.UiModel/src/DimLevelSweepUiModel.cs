using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for dim IMD level sweep measurements.
    /// </summary>
    public class DimLevelSweepUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs a dim IMD level sweep application model.
        /// </summary>
        private DimLevelSweepUiModel(DimLevelSweepMeasurement measurement) : 
            base(measurement, measurement.ResultCollection)
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static DimLevelSweepUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException unless the measurement is a dim IMD level
            // sweep.
            return new DimLevelSweepUiModel((DimLevelSweepMeasurement)measurement);
        }
        #endregion
        #region MeasurementUiModel overrides
        /// <summary>
        /// <see cref="MeasurementUiModel.AdvancedSettingsHelpId" />
        /// </summary>
        public override HelpContextId AdvancedSettingsHelpId => HelpContextId.DimLevelSweepAdvancedSettings;
        #endregion
    }
}
