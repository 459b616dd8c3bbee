/*
 * Adapts a signal analyzer measurement for the user interface; CreateObj casts the base
 * measurement, throwing for any other type, and the private constructor passes it and its result
 * collection to the base model. Advanced settings are built afresh on each read.
 */
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for signal analyzer measurements.
    /// </summary>
    public class SignalAnalyzerUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs a signal analyzer application model.
        /// </summary>
        private SignalAnalyzerUiModel(SignalAnalyzerMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }
        #endregion
        #region Properties
        /// <summary>
        /// Gets the signal analyzer measurement.
        /// </summary>
        private SignalAnalyzerMeasurement SignalAnalyzer { get { return (SignalAnalyzerMeasurement)Measurement; } }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static SignalAnalyzerUiModel CreateObj(BaseMeasurement measurement)
        {
            return new SignalAnalyzerUiModel((SignalAnalyzerMeasurement)measurement);
        }
        #endregion
        #region MeasurementUiModel overrides
        public override AdvancedSettingsParameters AdvancedSettingsParams
        {
            get
            {
                // Delay and bandwidth settings are read from the analyzer's FFT settings, not from
                // the measurement itself; only the generator comes directly from the measurement.
                FftSettings params_ = SignalAnalyzer.AnalyzerSettings;
                // The delay is passed as three settings: the flag choosing between them, plus both
                // the time and the frame count.
                return new AdvancedSignalAnalyzerParameters(Measurement, Measurement.ContextRecord.GeneratorActive,
                    params_.UseDelayTimeSetting, params_.DelayTimeSetting, params_.DelayFramesSetting,
                    SignalAnalyzer.InternalGenerator, params_.AnalogInputBandwidthSetting);
            }
        }
        #endregion
    }
}
