using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.FenmeVio.Reports;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Core;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <summary>
    /// A Q-Peak noise measurement, which may répresents one channel or multi-channel.
    /// </summary>
    public class QpeakNoiseMeasurement : MeterBaseMeasurement, IQpeakNoiseMeasurement
    {
        // API - implementation for property 'Level'.
        public IMeterGraph Level { get { return (IMeterGraph)GetGraphObject(MeasurementResultType.QpeakLevelMeter); } }
        // API - implementation for property 'AcquisitionTime'.
        public IDoubleSetting AcquisitionTime { get { return acqTimeSetting; } }
        // API - implementation for property 'DelayTime'.
        public IDoubleSetting DelayTime { get { return delayTimeSetting; } }
        // API - implementation for property 'Generator'.
        public IQpeakNoiseGenerator Generator { get { return InternalGenerator; } }

        // API - backing fields
        private DoubleSetting acqTimeSetting;
        /// <summary>
        /// The disposed flag stops the child settings being released twice when Dispose is called
        /// more than once.
        /// </summary>
        private DoubleSetting delayTimeSetting;
        private bool disposed;

        /// <summary>
        /// The internal generator corresponding to the '<see cref="Generator"/>' property.
        /// </summary>
        public NoiseGenerator InternalGenerator { get; private set; }

        /// <summary>
        /// Creates a new Q-Peak noise measurement
        /// </summary>
        /// <param name="context">The state-object to be captured</param>
        internal QpeakNoiseMeasurement(QpeakNoiseContext context)
            : base(context)
        {
            // The measurement passes itself as the parent, which the generator uses for on and off
            // callbacks.
            InternalGenerator = new NoiseGenerator(context, context.Generator, this);
            acqTimeSetting = new DoubleSetting(context.Settings.AcquisitionTime, context.UnitReferences);
            // The false argument is passed for both time settings and differs from the
            // two-argument form used elsewhere.
            AddSettingToReport(ReportLabel.AcquisitionTime, acqTimeSetting, false);
            delayTimeSetting = new DoubleSetting(context.Settings.DelayTime, context.UnitReferences);
            AddSettingToReport(ReportLabel.DelayTime, delayTimeSetting, false);
        }

        /// <summary>
        /// The waveform file settings of the generator.
        /// </summary>
        protected override WaveformFileSettings WaveformFileSettings { get { return InternalGenerator.InternalWaveformSettings; } }

        /// <summary>
        /// Internal Dispose
        /// </summary>
        /// <param name="disposing">See Dispose-pattern</param>
        protected override void Dispose(bool disposing)
        {
            // The flag is set only on an explicit dispose, so a finalizer-path call neither
            // releases children nor marks the object disposed.
            if (disposing)
            {
                if (!disposed)
                {
                    InternalGenerator.Dispose();
                    acqTimeSetting.Dispose();
                    delayTimeSetting.Dispose();

                    InternalGenerator = null;
                    acqTimeSetting = null;
                    delayTimeSetting = null;
                }
                disposed = true;
            }
            // The base dispose runs on every call, including repeated ones; only the child release
            // is guarded.
            base.Dispose(disposing);
        }

        //API

        /// <summary>
        /// Get the measurement type (QpeakNoise).  This is provided for type-less usage (late bound).
        /// </summary>
        public static MeasurementType MeasurementType { get { return MeasurementType.QpeakNoise; } }
        /// <summary>
        /// The internal destination of the IAtomFactory-Create method.
        /// </summary>
        /// <param name="args">All arguments, only 0'th valid.</param>
        /// <returns>A newly created Q-Peak noise measurement</returns>
        public static QpeakNoiseMeasurement Create(params object [] args) { return new QpeakNoiseMeasurement((QpeakNoiseContext)args[0]); }

        /// <summary>
        /// Gets the generator base-element for the measurement.
        /// </summary>
        public override GenericBaseGenerator BaseGenerator { get { return InternalGenerator; } }

        /// <summary>
        /// Gets the settling parameters for the measurement.  In the case of this measurement, no such parameters exist.
        /// </summary>
        public override SettlingParametersCollection SettlingParameters { get { return null; } }

        /// <summary>
        /// Generator for QpeakNoise measurements. Squarewave with configurable amplitude, but no frequeny and hence no sweep.
        /// </summary>
        public class NoiseGenerator : SquareWithArbGenerator, IQpeakNoiseGenerator
        {
            /// <summary>
            /// Internal constructor
            /// </summary>
            /// <param name="context">Shared statevariables</param>
            /// <param name="gen">The generator-specific state</param>
            /// <param name="parent">Parent for general callbacks</param>
            internal NoiseGenerator(MeasurementContextKind context, SquareGeneratorKind gen, IGeneratorOnOff parent)
                : base(context, gen, parent)
            {
            }
        }
    }
}
