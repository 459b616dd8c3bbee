/*
 * Batch measurement that records metadata, using a private sine-plus-arbitrary generator and one
 * sweep-time setting. The constructor builds the generator from the metadata log context, wraps
 * the context's sweep time with its unit references, and registers that setting in the report.
 * BaseGenerator, Generator and InternalGenerator all return that one generator instance, and the
 * waveform file settings come from it too. The metadata graph is looked up in the result
 * collection under the metadata result type. Dispose releases the generator and the setting before
 * calling base disposal.
 */
using DalleVex.API;
using DalleVex.FenmeVio.UserModel.SignalPathSetup;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class MetadataRecorderMeasurement : BatchMeasurement, IMetadataRecorderMeasurement
    {

        /// <summary>
        /// Adds no behaviour; it passes the context's setup context, generator state and generator
        /// type to the sine-plus-arbitrary base.
        /// </summary>
        private class MetadataRecorderGenerator : BatchSineArbGenerator, IMetadataRecorderGenerator,
            IBatchSineWithArbGenerator, IBatchSineGenerator, IGenerator, IArbitraryGenerator, IWaveformGenerator
        {
            internal MetadataRecorderGenerator(MetadataLogContext context) : base(context.SetupContext, context.Generator, context.Generator.GeneratorType)
            {
            }
        }

        private MetadataRecorderGenerator generator;
        ///<inheritdoc/>
        public DoubleSetting SweepTimeSetting { get; private set; }
        /// <summary>
        /// The base constructor receives the context first, and the generator is built before the
        /// setting is registered for reporting.
        /// </summary>
        internal MetadataRecorderMeasurement(MetadataLogContext context) : base(context)
        {
            generator = new MetadataRecorderGenerator(context);

            SweepTimeSetting = new DoubleSetting(context.Settings.SweepTime, context.UnitReferences);
            AddSettingToReport(ReportLabel.SweepTime, SweepTimeSetting);
        }

        /// <summary>
        /// Gets the MeasurementType for the measurement.
        /// </summary>
        public static MeasurementType MeasurementType => MeasurementType.MetadataRecorder;

        /// <summary>
        /// Creates the measurement from the given arguments.
        /// </summary>
        public static MetadataRecorderMeasurement Create(params object[] args)
        {
            // Only args[0] is used, cast to MetadataLogContext; an empty array throws
            // IndexOutOfRangeException, a wrong type throws InvalidCastException, and extra
            // arguments are ignored.
            return new MetadataRecorderMeasurement((MetadataLogContext)args[0]);
        }

        ///<inheritdoc/>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Generator and setting are nulled after release, so members that read them fail
                // once disposal has run.
                generator.Dispose();
                generator = null;

                SweepTimeSetting.Dispose();
                SweepTimeSetting = null;
            }

            base.Dispose(disposing);
        }

        /// <inheritdoc />
        public override AnalogInputRanges InternalAnalogInputRanges => null;

        /// <inheritdoc />
        public new MetadataLogContext ContextRecord
        {
            // Hides the base property and casts its value, so a record of another type throws
            // here.
            get { return (MetadataLogContext)base.ContextRecord; }
        }

        ///<inheritdoc/>
        public override SettlingParametersCollection SettlingParameters => null;

        ///<inheritdoc/>
        protected override WaveformFileSettings WaveformFileSettings => generator.InternalWaveformSettings;

        ///<inheritdoc/>
        public override GenericBaseGenerator BaseGenerator => generator;

        /// <summary>
        /// The same object as BaseGenerator and Generator, typed as a sine generator for internal
        /// callers.
        /// </summary>
        internal BaseSineGenerator InternalGenerator => generator;

        ///<inheritdoc/>
        public IMetadataRecorderGenerator Generator => generator;

        ///<inheritdoc/>
        public IDoubleSetting SweepTime => SweepTimeSetting;
        ///<inheritdoc/>
        public IMetadataGraph MetadataGraph => (IMetadataGraph)ResultCollection[MeasurementResultType.Metadata];
    }
}
