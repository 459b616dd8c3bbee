using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    // An example of a subclass that Adds or changes some non-default behavior as compared to base class and
    // may contain properties and methods specific to the underlying measurement performed
    public class DcLevelSweepUiModel : MeasurementUiModel
    {

        private DcLevelSweepMeasurement Dc => (DcLevelSweepMeasurement)Measurement;

        public static DcLevelSweepUiModel CreateObj(BaseMeasurement measurement)
        {
            return new DcLevelSweepUiModel((DcLevelSweepMeasurement)measurement);
        }

        private DcLevelSweepUiModel(DcLevelSweepMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }

        public override AdvancedSettingsParameters AdvancedSettingsParams =>
            new AdvancedSettingsWithDelayAndAcqTimeParameters(Dc, Dc.ContextRecord.GeneratorActive, null, Dc.DelayTime, Dc.AcquisitionTime, HelpContextId.DcLevelSweepSimpleSettingsHelpID);
    }
}
