/*
 * Adapts a DC level measurement for the UI layer, created through a static factory that narrows a
 * general measurement to this type. Its advanced settings use the delay-and-acquisition-time
 * variant, which carries the measurement's delay and acquisition times instead of settling
 * parameters.
 */
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    public class DcLevelUiModel : MeasurementUiModel
    {
        public static DcLevelUiModel CreateObj(BaseMeasurement measurement)
        {
            // Any other measurement type makes this cast throw InvalidCastException.
            return new DcLevelUiModel((DcLevelMeasurement)measurement);
        }

        private DcLevelUiModel(DcLevelMeasurement measurement) : base(measurement, measurement.ResultCollection)
        {
           
        }

        private DcLevelMeasurement Dc => (DcLevelMeasurement)Measurement;

        public override AdvancedSettingsParameters AdvancedSettingsParams
        {
            get
            {
                // A new object is built on every read, so it reflects the current delay and
                // acquisition times.
                return new AdvancedSettingsWithDelayAndAcqTimeParameters(Measurement,
                    Measurement.ContextRecord.GeneratorActive,
                    Dc.InternalGenerator.InternalWaveformSettings, 
                    Dc.DelayTime,
                    Dc.AcquisitionTime, HelpContextId.DcLevelMeasurement);
            }
        }
    }
}
