using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for bandpass level sweep measurements.
    /// </summary>
    public class BandpassLevelSweepUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs a bandpass level sweep application model.
        /// </summary>
        private BandpassLevelSweepUiModel(BandpassLevelSweepMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }
        
        /// <summary>
        /// Gets the bandpass level sweep measurement.
        /// </summary>
        private BandpassLevelSweepMeasurement Bp { get { return (BandpassLevelSweepMeasurement)Measurement; } }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static BandpassLevelSweepUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException if a different measurement type is passed, so
            // callers must pick the factory that matches the measurement.
            return new BandpassLevelSweepUiModel((BandpassLevelSweepMeasurement)measurement);
        }
        #endregion
        #region Base members overrides
        /// <summary>
        /// Built fresh on every read, so each caller sees the generator's current values.
        /// </summary>
        public override AdvancedSettingsParameters AdvancedSettingsParams
        {
            get
            {
                SteppedLevelSweepGenerator generator = Bp.InternalGenerator;
                // No waveform settings are passed for this sweep; frequency B, phase B and channel
                // assignments all come from the internal stepped level sweep generator.
                return new AdvancedSettingsParameters(Measurement, GetSettlingParametersArray, Measurement.ContextRecord.GeneratorActive,
                    null, generator.Frequency, generator.SineDual.FrequencyB, generator.SineVarPhase.PhaseB, (IOutputChannelAssignments)generator.SineDual);
            }
        }
        #endregion
    }
}
