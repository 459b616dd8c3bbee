/*
 * Builds a delay calibration batch measurement from its context: a generator made from the setup
 * context, the generator state and the scope-friendly waveform value, plus a double setting for
 * output sample rate and a bool setting for whether input rate tracks output. Neither setting is
 * added to the report, and no settling parameters or waveform file settings are exposed. Dispose
 * releases the generator and both settings once, then always defers to the base class.
 */
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio.State.Statebase;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Reports;
using Stv = DalleVex.FenmeVio.State.Statebase.Statevars;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    ///<summary>Contains the Delay Calibration Measurement</summary>
    public class DelayCalibrationMeasurement : BatchMeasurement, IDelayCalibrationMeasurement
    {
        #region Fields & PropertiesI
        /// <summary>
        /// The constructor builds the generator first, before the two settings.
        /// </summary>
        private DelayCalGenerator generator;
        /// <summary>
        /// Stays false until Dispose runs with disposing true, so a finalizer-only call never marks
        /// the object released.
        /// </summary>
        private bool disposed = false;
        #endregion

        #region Properties
        ///<summary></summary>
        public new DelayCalibrationContext ContextRecord => (DelayCalibrationContext)base.ContextRecord;

        ///<summary></summary>
        public DoubleSetting OutputSampleRateSetting { get; private set; }
        ///<summary></summary>
        public BoolSetting InputRateTracksOutputSetting { get; private set; }
        #endregion

        #region Constructor for Measurement Engine
        /// <summary>
        /// The output sample rate setting takes the context's unit references, while the bool
        /// setting takes only its state value.
        /// </summary>
        internal DelayCalibrationMeasurement(DelayCalibrationContext context)
            : base(context)
        {
            // Generator
            this.generator = new DelayCalGenerator(context.SetupContext, context.Generator, context.ScopeFriendlyWaveform);
            // OutputSampleRateSetting
            this.OutputSampleRateSetting = new DoubleSetting(context.OutputSampleRate, context.UnitReferences);
            // InputRateTracksOutputSetting
            this.InputRateTracksOutputSetting = new BoolSetting(context.InputRateTracksOutput);
            }
        #endregion

        ///<summary></summary>
        public new static MeasurementType MeasurementType => MeasurementType.DelayCalibration;

        ///<summary></summary>
        public static DelayCalibrationMeasurement Create(params object[] args)
        {
            // The cast throws if args is empty or args[0] is another context type.
            return new DelayCalibrationMeasurement((DelayCalibrationContext)args[0]);
        }

        ///<summary></summary>
        public override GenericBaseGenerator BaseGenerator => generator;

        ///<summary></summary>
        public override SettlingParametersCollection SettlingParameters { get { return null; } }

        ///<summary></summary>
        protected override WaveformFileSettings WaveformFileSettings { get { return null; } }
        
        ///<summary></summary>
        protected override void Dispose(bool disposing)
        {
            // On the finalizer path the generator and settings are not touched.
            if (disposing)
            {
                if (!disposed)
                {
                    // These run once, guarded by the flag; a repeat call only reaches the base
                    // dispose.
                    this.generator.Dispose();
                    // After this, BaseGenerator returns null.
                    this.generator = null;
                    // Nulling both settings makes their public properties return null after
                    // dispose, so callers must not read them afterwards.
                    OutputSampleRateSetting.Dispose();
                    OutputSampleRateSetting = null;
                    InputRateTracksOutputSetting.Dispose();
                    InputRateTracksOutputSetting = null;
                }
                // The flag is set only when disposing is true.
                disposed = true;
            }
            // The base class is called on every path, including repeated and finalizer calls.
            base.Dispose(disposing);
        }
    }
}
