/*
 * Adapts a signal acquisition measurement for the UI. The context's HasGenerator flag decides
 * whether the generator control is shown and whether Start is always visible. The advanced
 * settings are built from the triggered acquisition settings and the internal generator.
 */
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using static FenmeVio.UiModel.Common.DialogUtilities;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Properties;
using DalleVex.Om.Wave;

namespace FenmeVio.UiModel
{
    public class SignalAcquisitionUiModel : MeasurementUiModel
    {
        public static SignalAcquisitionUiModel CreateObj(BaseMeasurement measurement)
        {
            return new SignalAcquisitionUiModel((SignalAcquisitionMeasurement)measurement);
        }

        private SignalAcquisitionUiModel(SignalAcquisitionMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }

        private SignalAcquisitionMeasurement SignalAcquisition => (SignalAcquisitionMeasurement)Measurement;

        /// <summary>
        /// Start is forced visible exactly when no generator exists, which is the opposite of
        /// ShowGeneratorControl.
        /// </summary>
        public override bool AlwaysShowStart => !SignalAcquisition.ContextRecord.HasGenerator;

        // Hide generator control if measurement has no generator
        public override bool ShowGeneratorControl => SignalAcquisition.ContextRecord.HasGenerator;

        public override AdvancedSettingsParameters AdvancedSettingsParams
        {
            get
            {
                // AnalyzerSettings must be TriggeredAcquisitionSettings. Any other type makes this
                // cast throw when the property is read.
                var analyzerSettings = (TriggeredAcquisitionSettings)SignalAcquisition.AnalyzerSettings;

                // A new object is built on every read, so it reflects the current delay, frame and
                // bandwidth settings.
                return new AdvancedSignalAnalyzerParameters(
                    Measurement,
                    Measurement.ContextRecord.GeneratorActive,
                    analyzerSettings.UseDelayTimeSetting,
                    analyzerSettings.DelayTimeSetting,
                    analyzerSettings.DelayFramesSetting,
                    SignalAcquisition.InternalGenerator,
                    analyzerSettings.AnalogInputBandwidthSetting);
            }
        }
    }
}
