/*
 * Exposes a sample rate meter measurement that owns a square-wave-with-arbitrary generator and a
 * settling parameter collection, both built from the same SampleRateContext. Callers get an
 * instance only through Create, because the constructor is private. The generator is exposed both
 * as ISampleRateGenerator and as the base class's BaseGenerator. The settling collection is
 * likewise exposed twice, and the generator also supplies the waveform file settings. The reading
 * is a meter graph taken straight from the result collection.
 */
using System.Runtime.InteropServices;
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Om;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    [ComVisible(true)]
    public class SampleRateMeasurement : MeterBaseMeasurement, ISampleRateMeasurement
    {
        /// <summary>
        /// Internal read, private write; set to null by Dispose.
        /// </summary>
        internal SampleRateGenerator generator { get; private set; }
        
        private SampleRateSettlingParametersCollection settling;
        
        /// <summary>
        /// Private, so Create is the only way to build an instance from outside this class.
        /// </summary>
        private SampleRateMeasurement(SampleRateContext context)
            : base(context)
        {
            // The measurement passes itself as the IGeneratorOnOff parent, and the generator takes
            // both the whole context and context.Generator.
            generator = new SampleRateGenerator(context, this);
            // The context is handed over as the ISettlingInfo source for the settling collection.
            settling = new SampleRateSettlingParametersCollection(context);
        }

        /// <summary>
        /// The measurement type of this measurement.
        /// </summary>
        public static MeasurementType MeasurementType
        {
            get { return MeasurementType.SampleRate; }
        }

		/// <summary>
		/// Creates a new instance of a SampleRateMeasurement object from the context in the args list.
		/// </summary>
		public static SampleRateMeasurement Create(params object[] args)
        {
            // args[0] must be a SampleRateContext; a missing element or another type throws.
            return new SampleRateMeasurement((SampleRateContext)args[0]);
        }

        #region Generator
        public ISampleRateGenerator Generator
        {
            get { return generator; }
        }

        public class SampleRateGenerator : SquareWithArbGenerator, ISampleRateGenerator
        {
            public SampleRateGenerator(SampleRateContext context, IGeneratorOnOff parent)
                : base(context, context.Generator, parent)
            {
            }
        }
        public override GenericBaseGenerator BaseGenerator
        {
            get { return generator; }
        }
        #endregion


        public SampleRateContext ContextRecord
        {
			// Uses "as", so a base context of another type gives null here instead of an
			// exception.
			get { return base.ContextRecord as SampleRateContext; }
        }

        #region SampleRate
        public IMeterGraph SampleRate
        {
            // Indexes ResultCollection directly by SampleRateMeter and casts the entry to
            // IMeterGraph.
            get { return (IMeterGraph)ResultCollection[MeasurementResultType.SampleRateMeter]; }
        }
        #endregion

        /// <summary>
        /// Settling and SettlingParameters return the same collection object.
        /// </summary>
        public ISampleRateSettlingParametersCollection Settling
        {
            get { return settling; }
        }

        public override SettlingParametersCollection SettlingParameters
        {
            get { return settling; }
        }

        protected override WaveformFileSettings WaveformFileSettings
        {
            get { return generator.InternalWaveformSettings; }
        }

        #region ISettlingParametersCollection Implementation

        private class SampleRateSettlingParametersCollection : SettlingParametersCollection, ISampleRateSettlingParametersCollection
        {
            public SampleRateSettlingParametersCollection(ISettlingInfo settling) : base(settling)
            {
            }

            public ISettlingParameters SampleRate
            {
                // Looks up the SampleRate entry by type through the base collection's indexer.
                get { return this[SettlingParametersType.SampleRate]; }
            }
        }

        #endregion

        private bool disposed;

        protected override void Dispose(bool disposing)
        {
            // The disposed flag keeps a second Dispose(true) from calling Dispose on the nulled
            // generator and settling collection; base.Dispose still runs each time.
            if (disposing && !disposed)
            {
                generator.Dispose();
                generator = null;

                settling.Dispose();
                settling = null;

                disposed = true;
            }
            base.Dispose(disposing);
        }
    }
}
