/*
 * Builds the delay chirp calibration measurement from a DelayChirpCalibrationContext. The
 * constructor creates a DelayCalChirpGenerator from the context's setup and settings, and wraps
 * three context state values as setting objects: extra acquisition time, output sample rate and
 * the input-tracks-output flag. One generator instance is exposed three ways: as the base
 * generator, as the continuous-sweep generator interface and as its concrete type. Settling
 * parameters and waveform file settings are both null for this measurement. Disposal releases the
 * four owned objects once and then hands off to the base class.
 */
using DalleVex.FenmeVio.State;
using DalleVex.FenmeVio;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Generators;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class DelayChirpCalibrationMeasurement : BaseMeasurement, DalleVex.API.IDelayChirpCalibrationMeasurement
    {
        public DoubleSetting OutputSampleRateSetting { get; private set; }

        /// <summary>
        /// Adjusts settings to maintain constant ratio between sample rates of the output and input.
        /// </summary>
        public BoolSetting InputRateTracksOutputSetting { get; private set; }

        /// <summary>
        /// Held privately as a DoubleSetting and handed out only through the read-only
        /// IDoubleSetting view AdditionalAcquisitionTime.
        /// </summary>
        private DoubleSetting _additionalAcquisitionTime;

        internal DelayChirpCalibrationMeasurement(DelayChirpCalibrationContext context) :
            base(context)
        {
            InternalGenerator = new DelayCalChirpGenerator(context.SetupContext, context.Settings);
            _additionalAcquisitionTime = new DoubleSetting(context.Settings.Acquisition.ExtraAcqTime, context.SetupContext.UnitReferences);
            OutputSampleRateSetting = new DoubleSetting(context.OutputSampleRate, context.UnitReferences);
            InputRateTracksOutputSetting = new BoolSetting(context.InputRateTracksOutput);
        }

        #region public API

        public override GenericBaseGenerator BaseGenerator { get { return InternalGenerator; } }

        public IContinuousSweepGenerator Generator { get { return InternalGenerator; } }

        public DelayCalChirpGenerator InternalGenerator { get; private set; }

        public static DalleVex.API.MeasurementType MeasurementType { get { return DalleVex.API.MeasurementType.DelayChirpCal; } }

        /// <summary>
        /// Only args[0] is read, and it must be a DelayChirpCalibrationContext. Any other type
        /// makes the cast throw InvalidCastException, and an empty array throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static DelayChirpCalibrationMeasurement Create(params object[] args)
        {
            return new DelayChirpCalibrationMeasurement((DelayChirpCalibrationContext)args[0]);
        }

        public DelayChirpCalibrationContext ContextRecord
        {
            // Casts the base class's context record back to the context type the constructor
            // received.
            get { return (DelayChirpCalibrationContext)base.ContextRecord; }
        }

        public IDoubleSetting AdditionalAcquisitionTime { get { return _additionalAcquisitionTime; } }

        // no settling parameters
        public override SettlingParametersCollection SettlingParameters
        {
            get { return null; }
        }

        // no waveform file
        protected override WaveformFileSettings WaveformFileSettings
        {
            get { return null; }
        }

        #endregion

        #region Dispose

        private bool disposed = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The flag makes a second Dispose(true) skip the releases. The fields are already
                // null by then, so calling Dispose on them again would throw
                // NullReferenceException.
                if (!disposed)
                {
                    _additionalAcquisitionTime.Dispose();
                    _additionalAcquisitionTime = null;
                    InternalGenerator.Dispose();
                    InternalGenerator = null;
                    OutputSampleRateSetting.Dispose();
                    OutputSampleRateSetting = null;
                    InputRateTracksOutputSetting.Dispose();
                    InputRateTracksOutputSetting = null;
                }
                disposed = true;
            }

            // The base class is called on every path, including calls with disposing false, where
            // the owned objects are left alone.
            base.Dispose(disposing);
        }

        #endregion
    }
}
