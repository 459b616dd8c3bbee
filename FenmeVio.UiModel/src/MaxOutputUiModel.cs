using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for Max Output measurements.
    /// </summary>
    public class MaxOutputUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs a Max Output application model.
        /// </summary>
        private MaxOutputUiModel(MaxOutputMeasurement measurement) : 
            base(measurement, measurement.ResultCollection)
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static MaxOutputUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException unless the measurement is max output. This
            // model shares the regulated output level help topic with the regulated sweep and max
            // output burst models.
            return new MaxOutputUiModel((MaxOutputMeasurement)measurement);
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
