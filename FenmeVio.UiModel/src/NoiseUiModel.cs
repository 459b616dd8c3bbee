using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for noise level measurements.
    /// </summary>
    public class NoiseUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs a noise application model.
        /// </summary>
        private NoiseUiModel(NoiseMeasurement measurement) : 
            base(measurement, measurement.ResultCollection)
        {
        }

        /// <summary>
        /// Gets the noise measurement.
        /// </summary>
        private NoiseMeasurement Noise { get { return (NoiseMeasurement)Measurement; } }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static NoiseUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException unless the measurement is a noise measurement.
            return new NoiseUiModel((NoiseMeasurement)measurement);
        }
        #endregion
        #region MeasurementUiModel overrides
        /// <summary>
        /// Uses the delay and acquisition time variant instead of settling parameters. The help
        /// topic is passed explicitly and is also used by quasi-peak noise.
        /// </summary>
        public override AdvancedSettingsParameters AdvancedSettingsParams
        {
            get { return new AdvancedSettingsWithDelayAndAcqTimeParameters(Noise, Noise.ContextRecord.GeneratorActive, Noise.InternalGenerator.InternalWaveformSettings, Noise.DelayTime, Noise.AcquisitionTime, HelpContextId.NoiseAdvancedSettings); }
        }
        #endregion
    }
}
