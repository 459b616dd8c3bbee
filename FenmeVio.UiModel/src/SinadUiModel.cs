using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for SINAD measurements.
    /// </summary>
    public class SinadUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs a SINAD application model.
        /// </summary>
        private SinadUiModel(SinadMeasurement measurement) : 
            base(measurement, measurement.ResultCollection)
        {
        }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static SinadUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException unless the measurement is SINAD.
            return new SinadUiModel((SinadMeasurement)measurement);
        }
        #endregion
        #region MeasurementUiModel overrides
        public override InputFiltersSettingsContainer InputFilterSettings
        {
            // Wraps the base filter settings in the THD+N container, so SINAD uses the THD+N
            // filter layout. A new wrapper is built on each read.
            get { return new ThdNSettingsContainer(base.InputFilterSettings); }
        }
        /// <summary>
        /// <see cref="MeasurementUiModel.AdvancedSettingsHelpId" />
        /// </summary>
        public override HelpContextId AdvancedSettingsHelpId => HelpContextId.SinadAdvancedSettings;
        #endregion
    }
}
