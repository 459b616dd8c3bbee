using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for digital error rate (bit error rate) measurements.
    /// </summary>
    public class DigitalErrorRateUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs a digital error rate application model.
        /// </summary>
        private DigitalErrorRateUiModel(DigitalErrorRateMeasurement measurement) : 
            base(measurement, measurement.ResultCollection)
        {
        }

        /// <summary>
        /// Gets the measurement.
        /// </summary>
        private DigitalErrorRateMeasurement Dig { get { return (DigitalErrorRateMeasurement)Measurement; } }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static DigitalErrorRateUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException unless the measurement is digital error rate.
            return new DigitalErrorRateUiModel((DigitalErrorRateMeasurement)measurement);
        }
        #endregion
        #region MeasurementUiModel overrides
        public override AdvancedSettingsParameters AdvancedSettingsParams 
        { 
            get 
            { 
                // Frequency, frequency B, phase B and channel assignments are all passed as null,
                // so only settling, generator state and waveform settings reach the panel. The
                // help topic is given here instead of by overriding AdvancedSettingsHelpId.
                return new AdvancedSettingsParameters(Dig, this.GetSettlingParametersArray, Measurement.ContextRecord.GeneratorActive, 
                    Dig.InternalGenerator.InternalWaveformSettings, null, null, null, null, HelpContextId.DigitalErrorRateAdvancedSettings);
            }
        }
        #endregion
    }
}
