using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for Max Output Burst measurements.
    /// </summary>
    public class MaxOutputBurstUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs a Max Output Burst application model.
        /// </summary>
        private MaxOutputBurstUiModel(MaxOutputBurstMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static MaxOutputBurstUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException unless the measurement is max output burst.
            // Only the help topic differs from the base, and it is shared with the other regulated
            // output models.
            return new MaxOutputBurstUiModel((MaxOutputBurstMeasurement)measurement);
        }
        #endregion
        #region Base members overrides
        /// <summary>
        /// <see cref="MeasurementUiModel.AdvancedSettingsHelpId" />
        /// </summary>
        public override HelpContextId AdvancedSettingsHelpId => HelpContextId.OutputLevelRegulated;
        #endregion
    }
}
