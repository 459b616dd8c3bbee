/*
 * Provides a signal-to-noise measurement whose generator and settling collection are private
 * nested types built from a SignalToNoiseRatioContext. The generator adds nothing to
 * BatchSplitSineWithArbGenerator beyond exposing it as ISignalToNoiseRatioGenerator. The settling
 * collection adds named Noise and Signal entries over the base indexer. The measurement hands
 * these objects to the base class via BaseGenerator and SettlingParameters, and to callers via
 * Generator, InternalGenerator and Settling; its one result is a meter graph.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.Core.Services;
using DalleVex.Om;
using DalleVex.FenmeVio.UserModel.Properties;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class SignalToNoiseRatioMeasurement : BatchMeasurement, ISignalToNoiseRatioMeasurement
    {
        private class SignalToNoiseRatioGenerator : BatchSplitSineWithArbGenerator, ISignalToNoiseRatioGenerator
        {
            /// <summary>
            /// Passes the context's setup context and generator section straight to the split-sine
            /// base class, which does all the work.
            /// </summary>
            public SignalToNoiseRatioGenerator(SignalToNoiseRatioContext context)
                : base(context.SetupContext, context.Generator)
            {  }
        }

        private class SignalToNoiseSettlingParametersCollection
            : SettlingParametersCollection, ISignalToNoiseSettlingParametersCollection
        {
            public SignalToNoiseSettlingParametersCollection(ISettlingInfo settlingInfo)
                : base(settlingInfo)
            {
            }

            /// <summary>
            /// Noise and Signal return the base collection's entries for
            /// SettlingParametersType.Noise and SettlingParametersType.Signal respectively.
            /// </summary>
            public ISettlingParameters Noise
            {
                get { return this[SettlingParametersType.Noise]; }
            }

            public ISettlingParameters Signal
            {
                get { return this[SettlingParametersType.Signal]; }
            }
        }

        private SignalToNoiseRatioGenerator generator;
        private SignalToNoiseSettlingParametersCollection settling;
        /// <summary>
        /// Set once the owned objects have been released, so a later Dispose(true) skips the
        /// already-nulled generator and settling collection.
        /// </summary>
        private bool disposed;

        internal SignalToNoiseRatioMeasurement(SignalToNoiseRatioContext context) : base(context)
        {
            generator = new SignalToNoiseRatioGenerator(context);
            // The context itself serves as the ISettlingInfo source for the settling entries.
            settling = new SignalToNoiseSettlingParametersCollection(context);
        }

        public static MeasurementType MeasurementType
        {
            get { return MeasurementType.SignalToNoiseRatioMeasurement; }
        }

        public static SignalToNoiseRatioMeasurement Create(params object[] args)
        {
            // args[0] must be a SignalToNoiseRatioContext; any other type makes the cast throw
            // InvalidCastException.
            return new SignalToNoiseRatioMeasurement((SignalToNoiseRatioContext)args[0]);
        }

        public SignalToNoiseRatioContext ContextRecord
        {
            get { return (SignalToNoiseRatioContext)base.ContextRecord; }
        }

        internal BatchSplitSineWithArbGenerator InternalGenerator
        {
            get { return this.generator; }
        }

        public ISignalToNoiseRatioGenerator Generator
        {
            get { return this.generator; }
        }

        public IMeterGraph SignalToNoiseRatio
        {
            get { return (IMeterGraph)GetGraphObject(MeasurementResultType.SignalToNoiseRatioMeter); }
        }

        public ISignalToNoiseSettlingParametersCollection Settling
        {
            get { return this.settling; }
        }

        /// <summary>
        /// Releases the generator and settling collection only on the first call with disposing
        /// true, while base.Dispose runs on every call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!disposed)
                {
                    generator.Dispose();
                    generator = null;
                    settling.Dispose();
                    settling = null;
                }
                disposed = true;
            }
            base.Dispose(disposing);
        }

        public override GenericBaseGenerator BaseGenerator
        {
            get { return generator; }
        }

        public override SettlingParametersCollection SettlingParameters
        {
            get { return this.settling; }
        }

        /// <summary>
        /// Null tells the base class that this measurement has no waveform file settings.
        /// </summary>
        protected override WaveformFileSettings WaveformFileSettings
        {
            get { return null; }
        }
    }
}
