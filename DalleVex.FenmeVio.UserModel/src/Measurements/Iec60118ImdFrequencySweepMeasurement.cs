/*
 * Wraps an IEC 60118 IMD frequency sweep as a batch measurement. The constructor builds a sweep
 * generator and a settling-parameters collection from the same context. The base class then
 * reaches both through the overridden BaseGenerator and SettlingParameters properties. No result
 * graphs are held here: each graph property looks up its object by result type every time it is
 * read. Dispose releases the generator and the settling collection before the base class disposes.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.Om;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <exclude />    
    public class Iec60118ImdFrequencySweepMeasurement : BatchMeasurement, IIec60118ImdFrequencySweepMeasurement
    {
        #region Fields

        private Iec60118ImdFrequencySweepSettlingParametersCollection _settlingParams;

        #endregion Fields

        #region Constructors

        public Iec60118ImdFrequencySweepMeasurement(Iec60118ImdFrequencySweepMeasurementContext context)
            : base(context)
        {
            // The generator is built from the context's setup, generator and sweep parameters, and
            // is stored once, so BaseGenerator, Generator and SweepGenerator all return this same
            // instance.
            ImdGenerator = new Iec60118ImdFrequencySweepGenerator(context.SetupContext, context.Generator, context.Settings.SweepParams);
            _settlingParams = new Iec60118ImdFrequencySweepSettlingParametersCollection(context);
        }

        #endregion Constructors

        /// <summary>
        /// Factory with untyped arguments: args[0] must be an
        /// Iec60118ImdFrequencySweepMeasurementContext, or the cast throws InvalidCastException; an
        /// empty array throws IndexOutOfRangeException.
        /// </summary>
        public static BaseMeasurement Create(object[] args)
        {
            return new Iec60118ImdFrequencySweepMeasurement((Iec60118ImdFrequencySweepMeasurementContext) args[0]);
        }

        #region Properties

        // Generator
        public Iec60118ImdFrequencySweepGenerator ImdGenerator { get; private set; }
        public override GenericBaseGenerator BaseGenerator => ImdGenerator;
        public override SettlingParametersCollection SettlingParameters => _settlingParams;

        /// <summary>
        /// This measurement type supplies no waveform file settings.
        /// </summary>
        protected override WaveformFileSettings WaveformFileSettings => null;

        public IIec60118ImdFrequencySweepGenerator Generator => ImdGenerator;

        public IIec60118ImdFrequencySweepSettlingParametersCollection SettlingParams => _settlingParams;

        /// <summary>
        /// Returns the Iec-60118 IMD Frequency Sweep Total Frequency Distortion graph.
        /// </summary>
        public IXYGraph TotalDifferenceFrequencyDistortion =>
            (IXYGraph)GetGraphObject(MeasurementResultType.TotalDifferenceFrequencyDistortionIec);


        /// <summary>
        /// Same lookup as TotalDifferenceFrequencyDistortion but with its own result type; the cast
        /// throws if the stored graph object does not implement
        /// IDifferenceFrequencyDistortionXyGraph.
        /// </summary>
        public IDifferenceFrequencyDistortionXyGraph DifferenceFrequencyDistortion => 
            (IDifferenceFrequencyDistortionXyGraph)GetGraphObject(MeasurementResultType.DifferenceFrequencyDistortionIec);


        public ImdGenericFrequencySweepGenerator SweepGenerator => ImdGenerator;
        #endregion Properties

        /// <summary>
        /// Adding a Dispose to clean up the gen when it is removed.  Previously this was
        /// hanging around on the Gen UI.
        /// </summary>
        protected override void Dispose(bool disposing)
        {            
            // The null-conditional calls plus nulling make a repeated Dispose skip these two
            // members. The base is disposed last, after both are released.
            ImdGenerator?.Dispose();
            ImdGenerator = null;
            _settlingParams?.Dispose();
            _settlingParams = null;

            base.Dispose(disposing);
        }
    }
}
