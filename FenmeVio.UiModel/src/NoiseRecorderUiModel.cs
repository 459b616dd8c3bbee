using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for noise recorder measurements.
    /// </summary>
    public class NoiseRecorderUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs a noise recorder application model.
        /// </summary>
        private NoiseRecorderUiModel(NoiseRecorderMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }

        /// <summary>
        /// Gets the noise recorder
        /// </summary>
        private NoiseRecorderMeasurement Noise { get { return (NoiseRecorderMeasurement)Measurement; } }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static NoiseRecorderUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException unless the measurement is a noise recorder.
            return new NoiseRecorderUiModel((NoiseRecorderMeasurement)measurement);
        }
        #endregion
        #region MeasurementUiModel overrides
        public override AdvancedSettingsParameters AdvancedSettingsParams 
        { 
            // Passes the waveform settings and analog input bandwidth, with no settling array. A
            // new object is built on each read.
            get { return new AdvancedNoiseRecorderParameters(Noise, Noise.ContextRecord.GeneratorActive, Noise.InternalGenerator.InternalWaveformSettings, Noise.AnalogInputBandwidthSetting); }
        }
        #endregion
    }
}
