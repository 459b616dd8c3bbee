/*
 * Builds the ANSI S3.22 intermodulation frequency sweep measurement. It puts together the ANSI
 * sweep generator and the ANSI settling collection from a single context record, then exposes them
 * and the ANSI difference frequency distortion graphs through the public measurement interface.
 * Dispose releases the settling collection, then the generator, then the base.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel.Reports;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class AnsiS322ImdFrequencySweepMeasurement : BatchMeasurement, IAnsiS322ImdFrequencySweepMeasurement
    {
        public AnsiS322ImdFrequencySweepGenerator ImdGenerator { get; private set; }
                
        private AnsiS322SettlingParametersCollection _settling;
                
        internal AnsiS322ImdFrequencySweepMeasurement(AnsiS322ImdFrequencySweepMeasurementContext context)
            : base(context)
        {                                   
            // The generator is built from the context's setup, generator state and sweep
            // parameters, while the settling collection takes the whole context as its settling
            // info.
            ImdGenerator = new AnsiS322ImdFrequencySweepGenerator(context.SetupContext, context.Generator, context.Settings.SweepParams);
            _settling = new AnsiS322SettlingParametersCollection(context);
        }        

        public static BaseMeasurement Create(object[] args)
        {
            // Factory taking an object array: args[0] must be the context record; any other type
            // throws InvalidCastException, and an empty array throws IndexOutOfRangeException.
            return new AnsiS322ImdFrequencySweepMeasurement((AnsiS322ImdFrequencySweepMeasurementContext)args[0]);
        }

        /// <summary>
        /// Hides the base ContextRecord with a typed view of the same object.
        /// </summary>
        public AnsiS322ImdFrequencySweepMeasurementContext ContextRecord => (AnsiS322ImdFrequencySweepMeasurementContext)base.ContextRecord;

        public override GenericBaseGenerator BaseGenerator => ImdGenerator;

        public override SettlingParametersCollection SettlingParameters => _settling;

        protected override WaveformFileSettings WaveformFileSettings => null;

        /// <summary>
        /// Owned children are released before base.Dispose, and each reference is cleared so later
        /// use fails instead of reaching disposed objects.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            _settling.Dispose();
            _settling = null;

            ImdGenerator?.Dispose();
            ImdGenerator = null;

            base.Dispose(disposing);
        }

        #region IAnsiS322ImdFrequencySweepMeasurement

        public IAnsiS322ImdFrequencySweepGenerator Generator => ImdGenerator;

        public IAnsiS322ImdFrequencySweepSettlingParametersCollection Settling => _settling;

        /// <summary>
        /// Each graph is looked up by its ANSI result type and cast to the expected interface; the
        /// cast throws if the stored object does not implement it.
        /// </summary>
        public IXYGraph TotalDifferenceFrequencyDistortion => 
            (IXYGraph)GetGraphObject(MeasurementResultType.TotalDifferenceFrequencyDistortionAnsi);

        public IDifferenceFrequencyDistortionXyGraph DifferenceFrequencyDistortion =>
            (IDifferenceFrequencyDistortionXyGraph) GetGraphObject(
                MeasurementResultType.DifferenceFrequencyDistortionAnsi);

        #endregion

        /// <summary>
        /// Same generator instance as Generator, typed as the generic sweep base.
        /// </summary>
        public ImdGenericFrequencySweepGenerator SweepGenerator => ImdGenerator;
    }
}
