using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for quasi-peak noise measurements.
    /// </summary>
    public class QpeakNoiseUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs a quasi-peak noise application model.
        /// </summary>
        private QpeakNoiseUiModel(QpeakNoiseMeasurement measurement) : 
            base(measurement, measurement.ResultCollection)
        {
        }

        /// <summary>
        /// Gets the quasi-peak noise measurement.
        /// </summary>
        private QpeakNoiseMeasurement Qp { get { return (QpeakNoiseMeasurement)Measurement; } }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static QpeakNoiseUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException unless the measurement is quasi-peak noise.
            return new QpeakNoiseUiModel((QpeakNoiseMeasurement)measurement);
        }
        #endregion
        #region MeasurementUiModel overrides
        public override AdvancedSettingsParameters AdvancedSettingsParams
        {
            // Reuses the noise help topic and the same delay and acquisition time panel as the
            // plain noise measurement.
            get { return new AdvancedSettingsWithDelayAndAcqTimeParameters(Qp, Measurement.ContextRecord.GeneratorActive, Qp.InternalGenerator.InternalWaveformSettings, Qp.DelayTime, Qp.AcquisitionTime, HelpContextId.NoiseAdvancedSettings); }
        }
        #endregion
    }
}
