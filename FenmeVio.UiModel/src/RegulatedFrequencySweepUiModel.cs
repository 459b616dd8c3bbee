using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for regulated frequency sweep measurements.
    /// </summary>
    public class RegulatedFrequencySweepUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs a regulated frequency sweep application model.
        /// </summary>
        private RegulatedFrequencySweepUiModel(RegulatedFrequencySweepMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static RegulatedFrequencySweepUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException unless the measurement is a regulated frequency
            // sweep. Only the help topic is overridden, and it shares the regulated output level
            // topic with the max output models.
            return new RegulatedFrequencySweepUiModel((RegulatedFrequencySweepMeasurement)measurement);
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
