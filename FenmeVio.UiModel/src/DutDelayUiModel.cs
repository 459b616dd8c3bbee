using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.Om.Common;

namespace FenmeVio.UiModel
{
    // An example of a subclass that Adds or changes some non-default behavior as compared to base class and
    // may contain properties and methods specific to the underlying measurement performed
    public class DutDelayUiModel : MeasurementUiModel
    {

        private DutDelayMeasurement DutDelay => (DutDelayMeasurement)Measurement;

        public static DutDelayUiModel CreateObj(BaseMeasurement measurement)
        {
            return new DutDelayUiModel((DutDelayMeasurement)measurement);
        }

        private DutDelayUiModel(DutDelayMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }

        // Override how to create the WPF data context
        public override void CreateWpfDataContext()
        {
            // The delay, analyze-file settings and results are passed into the WPF model that this
            // class builds in place of the base one.
            DataContext = new DutDelayWpfMeasurementUiModel(
                DutDelay.DelaySettings,
                Results,
                DutDelay.AnalyzeFileSettings
            );
        }
        /// <summary>
        /// This reuses the modulated noise help topic.
        /// </summary>
        public override HelpContextId AdvancedSettingsHelpId => HelpContextId.ModulatedNoiseAdvancedSettingsHelpID;
    }
}
