/*
 * Adapts a frequency response measurement for the user interface: CreateObj casts the base
 * measurement and calls the private constructor, which passes it and its result collection to the
 * base model. AdvancedSettingsParams builds a new parameter object on each read from the current
 * generator settings.
 */
using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for frequency response measurements.
    /// </summary>
    public class FrequencyUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs a frequency response application model.
        /// </summary>
        private FrequencyUiModel(FrequencyMeasurement measurement) : 
            base(measurement, measurement.ResultCollection)
        {
        }

        /// <summary>
        /// Gets the frequency measurement.
        /// </summary>
        private FrequencyMeasurement Freq { get { return (FrequencyMeasurement)Measurement; } }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static FrequencyUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException for any other measurement type, and with a
            // private constructor this is the only way to build the model.
            return new FrequencyUiModel((FrequencyMeasurement)measurement);
        }
        #endregion
        #region MeasurementUiModel overrides
        public override AdvancedSettingsParameters AdvancedSettingsParams
        {
            get
            {
                ISquareWithArbGenerator generator = Freq.Generator;
                // Frequencies, phase and channel assignments come from Generator, the waveform
                // settings from InternalGenerator; the SineDual cast throws if it lacks
                // IOutputChannelAssignments.
                return new AdvancedSettingsParameters(Freq, this.GetSettlingParametersArray, Freq.ContextRecord.GeneratorActive,
                    Freq.InternalGenerator.InternalWaveformSettings, generator.Frequency, generator.SineDual.FrequencyB, generator.SineVarPhase.PhaseB, (IOutputChannelAssignments)generator.SineDual);
            }
        }
        #endregion
    }
}
