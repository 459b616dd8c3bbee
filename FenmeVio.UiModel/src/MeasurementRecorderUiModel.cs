using DalleVex.API;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace FenmeVio.UiModel
{
    /// <summary>
    /// Application model for measurement recorder measurements.
    /// </summary>
    public class MeasurementRecorderUiModel : MeasurementUiModel
    {
        #region Construction
        /// <summary>
        /// Constructs a measurement recorder application model.
        /// </summary>
        private MeasurementRecorderUiModel(MeasurementRecorderMeasurement measurement) :
            base(measurement, measurement.ResultCollection)
        {
        }
        
        /// <summary>
        /// Gets the Measurement Recorder.
        /// </summary>
        private MeasurementRecorderMeasurement Mr { get { return (MeasurementRecorderMeasurement)Measurement; } }
        #endregion
        #region Methods
        /// <summary>
        /// Creates an instance of this class.
        /// </summary>
        public new static MeasurementRecorderUiModel CreateObj(BaseMeasurement measurement)
        {
            // The cast throws InvalidCastException unless the measurement is a measurement
            // recorder.
            return new MeasurementRecorderUiModel((MeasurementRecorderMeasurement)measurement);
        }
        #endregion
        #region  MeasurementUiModel overrides
        public override AdvancedSettingsParameters AdvancedSettingsParams
        {
            // Passes the recorder itself, its internal generator and its analog input bandwidth
            // setting; no settling array is supplied. A new object is built on each read.
            get { return new AdvancedMeasurementRecorderParameters(Mr, Mr.ContextRecord.GeneratorActive, Mr.InternalGenerator, Mr.AnalogInputBandwidthSetting); }
        }
        #endregion
    }
}
