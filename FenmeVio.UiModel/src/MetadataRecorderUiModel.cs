using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for metadata recorder measurements.
    /// </summary>
    public class MetadataRecorderUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs a metadata recorder application model.
        /// </summary>
        private MetadataRecorderUiModel(MetadataRecorderMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static MetadataRecorderUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException unless the measurement is a metadata recorder.
            // This model changes only the advanced settings help topic; everything else comes from
            // the base model.
            return new MetadataRecorderUiModel((MetadataRecorderMeasurement)measurement);
        }
        #endregion
        #region MeasurementUiModel overrides
        /// <summary>
        /// <see cref="MeasurementUiModel.AdvancedSettingsHelpId" />
        /// </summary>
        public override HelpContextId AdvancedSettingsHelpId => HelpContextId.MetadataRecorderAdvancedSettings;
        #endregion
    }
}
