using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for Cross-talk Frequency Sweep One Channel Undriven measurements.
    /// </summary>
    public class CrosstalkFrequencySweepOneChannelUndrivenUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs a Cross-talk Frequency Sweep One Channel Undriven application model.
        /// </summary>
        private CrosstalkFrequencySweepOneChannelUndrivenUiModel(CrosstalkFrequencySweepOneChannelUndrivenMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static CrosstalkFrequencySweepOneChannelUndrivenUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException unless the measurement is a crosstalk
            // one-channel-undriven sweep.
            return new CrosstalkFrequencySweepOneChannelUndrivenUiModel((CrosstalkFrequencySweepOneChannelUndrivenMeasurement)measurement);
        }
        #endregion
        #region  MeasurementUiModel overrides
        public override AdvancedSettingsParameters AdvancedSettingsParams
        {
            // The help id is read from the override below, so changing that override changes the
            // topic shown here too. All generator values are null.
            get { return new AdvancedSettingsParameters(Measurement, this.GetSettlingParametersArray, Measurement.ContextRecord.GeneratorActive, null, null, null, null, null, this.AdvancedSettingsHelpId); }
        }
        /// <summary>
        /// <see cref="MeasurementUiModel.AdvancedSettingsHelpId" />
        /// </summary>
        public override HelpContextId AdvancedSettingsHelpId => HelpContextId.DimImdAdvancedSettings;
        #endregion
    }
}
