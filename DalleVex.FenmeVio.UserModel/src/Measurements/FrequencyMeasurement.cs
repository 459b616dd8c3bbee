/*
 * Builds the frequency measurement on the meter measurement base. It pairs a square-wave generator
 * with a settling collection that has a single Frequency entry. Both come from the same
 * FrequencyContext, and the generator also receives the measurement itself as its on/off parent.
 * The base reaches them through the BaseGenerator, SettlingParameters and WaveformFileSettings
 * overrides. Dispose releases both children once before the base.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Results;
using DalleVex.Common;
using SettlingParametersType = DalleVex.Om.SettlingParametersType;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class FrequencyMeasurement : MeterBaseMeasurement, IFrequencyMeasurement
    {
        private FrequencySettlingParametersCollection settling;
        private bool disposed;

        public FrequencyMeasurementGenerator InternalGenerator { get; private set; }

        internal FrequencyMeasurement(FrequencyContext context) : base(context)
        {
            InternalGenerator = new FrequencyMeasurementGenerator(context, this);
            settling = new FrequencySettlingParametersCollection(context);
        }

        public static MeasurementType MeasurementType => MeasurementType.Frequency;

        public static FrequencyMeasurement Create(params object[] args)
        {
            // args[0] must be a FrequencyContext; an empty array or any other type throws.
            return new FrequencyMeasurement((FrequencyContext)args[0]);
        }

        public IFrequencyGenerator Generator => InternalGenerator;

        public IMeterGraph Frequency => (IMeterGraph)ResultCollection[MeasurementResultType.FrequencyMeter];

        public IFrequencySettlingParametersCollection Settling => settling;

        public SquarewaveGeneratorType GeneratorType =>
            InvokeServices.DoInvoke(() =>( (SinusoidalMeasurementContextWithGenerator) ContextRecord).Generator.GeneratorType.Value);

        public new FrequencyContext ContextRecord => (FrequencyContext)base.ContextRecord;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The flag stops a repeated Dispose(true) from touching the already nulled
                // children; the base is still called every time.
                if(!disposed)
                {
                    InternalGenerator.Dispose();
                    InternalGenerator = null;
                    settling.Dispose();
                    settling = null;
                }
                disposed = true;
            }
            base.Dispose(disposing);
        }

        public override Generators.GenericBaseGenerator BaseGenerator
        {
            get { return InternalGenerator; }
        }

        public override SettlingParametersCollection SettlingParameters
        {
            get { return settling; }
        }

        protected override WaveformFileSettings WaveformFileSettings
        {
            // Unlike the dynamic range measurement, the waveform file settings here come from the
            // generator.
            get { return InternalGenerator.InternalWaveformSettings; }
        }

        private class FrequencySettlingParametersCollection : SettlingParametersCollection, IFrequencySettlingParametersCollection
        {
            public FrequencySettlingParametersCollection(ISettlingInfo settling) : base(settling)
            {  }

            public ISettlingParameters Frequency => this[SettlingParametersType.FREQUENCY];
        }
    }
}
