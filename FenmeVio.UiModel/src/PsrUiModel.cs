using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    // An example of a subclass that Adds or changes some non-default behavior as compared to base class and
    // may contain properties and methods specific to the underlying measurement performed
    public class PsrUiModel : MeasurementUiModel
    {
        public static PsrUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException for any measurement other than a PSR
            // measurement.
            return new PsrUiModel((PsrMeasurement)measurement);
        }

        /// <summary>
        /// Unlike the other models this constructor is public, so it can also be built directly
        /// without going through CreateObj.
        /// </summary>
        public PsrUiModel(PsrMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }

        public override HelpContextId AdvancedSettingsHelpId => HelpContextId.PsrAdvancedSettingsHelpID;
    }

    //PSR Sweep UI Model
    public class PsrSweepUiModel : MeasurementUiModel
    {
        public static PsrSweepUiModel CreateObj(BaseMeasurement measurement)
        {
            return new PsrSweepUiModel((PsrSweepMeasurement)measurement);
        }

        private PsrSweepUiModel(PsrSweepMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }

        /// <summary>
        /// The sweep uses the same advanced settings help topic as the single PSR measurement.
        /// </summary>
        public override HelpContextId AdvancedSettingsHelpId => HelpContextId.PsrAdvancedSettingsHelpID;
    }
}
