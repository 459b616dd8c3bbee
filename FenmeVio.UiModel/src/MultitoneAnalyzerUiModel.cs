using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for multitone analyzer measurements.
    /// </summary>
    public class MultitoneAnalyzerUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs a multitone analyzer application model.
        /// </summary>
        private MultitoneAnalyzerUiModel(MultitoneAnalyzerMeasurement measurement) : base(measurement, measurement.ResultCollection)
        {
        }

        /// <summary>
        /// Gets the multitone analyzer measurement
        /// </summary>
        private MultitoneAnalyzerMeasurement Mt => (MultitoneAnalyzerMeasurement)Measurement;
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static MultitoneAnalyzerUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException unless the measurement is a multitone analyzer.
            return new MultitoneAnalyzerUiModel((MultitoneAnalyzerMeasurement)measurement);
        }
        #endregion
        #region MeasurementUiModel overrides
        /// <summary>
        /// Rebuilt on each read; passes both the generator's waveform settings and the generator
        /// itself, so the panel can reach either.
        /// </summary>
        public override AdvancedSettingsParameters AdvancedSettingsParams
        {
            get { return new AdvancedMultitoneParameters(Mt, Mt.ContextRecord.GeneratorActive, Mt.InternalGenerator.InternalWaveformSettings, Mt.InternalGenerator); }
        }
        #endregion
    }
}
