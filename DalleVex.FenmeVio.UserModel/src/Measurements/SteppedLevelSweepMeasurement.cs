/*
 * Wraps a stepped level sweep context as a batch measurement. It builds its own stepped-level
 * generator, a settling collection, a notch-tuning mode setting and a fixed notch frequency
 * setting from the context, and the constructor registers both settings for the report. Graph
 * properties resolve their results by result type on each read, covering readings against
 * generator level and against measured level. The clip notification is not stored here:
 * LevelWasClippedEvent hands subscribers straight to the context's clip state variable, the same
 * one the generator receives. Two obsolete members forward to their replacements and are rejected
 * by the compiler wherever they are used. Dispose releases the four constructed objects once, then
 * calls the base.
 */
using DalleVex.API;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.Common;
using DalleVex.Om;
using System;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class SteppedLevelSweepMeasurement : BatchMeasurement, ISteppedLevelSweepMeasurement
    {
        private SteppedLevelSweepSettlingParametersCollection settling;
        /// <summary>
        /// Exposed publicly as NotchFilterFrequency; it wraps the context's FixedTuningFrequency
        /// state variable.
        /// </summary>
        private DoubleSetting _fixedTuningFrequency;
        private bool disposed;

        public SteppedLevelSweepGenerator InternalGenerator { get; private set; }
        public EnumSetting<FilterTuningType> FilterTuningTypeSetting { get; private set; }

        internal SteppedLevelSweepMeasurement(SteppedLevelSweepContext context)
            : base(context)
        {
            // The generator receives the context's clip state variable, the same one
            // LevelWasClippedEvent subscribes handlers to.
            this.InternalGenerator = new SteppedLevelSweepGenerator(context.Generator, context.SweepParams, context.SetupContext, context.LevelWasClipped);
            this.settling = new SteppedLevelSweepSettlingParametersCollection(context);

            // The context's tuning-allowed state is passed along with the mode variable.
            FilterTuningTypeSetting = new EnumSetting<FilterTuningType>(
                context.Settings.FilterTuning.FilterTuningMode,
                context.Settings.FilterTuning.IsTuningAllowed);
            AddSettingToReport(ReportLabel.NotchTuningMode, FilterTuningTypeSetting);

            // Built with the setup context's unit references; the third argument is passed as
            // null.
            _fixedTuningFrequency = new DoubleSetting(context.Settings.FilterTuning.FixedTuningFrequency,
                (context.SetupContext).UnitReferences, null);

            AddSettingToReport(ReportLabel.NotchFilterFrequency, _fixedTuningFrequency);

        }

        public static MeasurementType MeasurementType
        {
            get { return MeasurementType.SteppedLevelSweep; }
        }

        /// <summary>
        /// args[0] must be a SteppedLevelSweepContext; an empty array throws
        /// IndexOutOfRangeException and any other type throws InvalidCastException.
        /// </summary>
        public static SteppedLevelSweepMeasurement Create(params object[] args)
        {
            return new SteppedLevelSweepMeasurement((SteppedLevelSweepContext)args[0]);
        }

        public ISteppedLevelSweepGenerator Generator { get { return InternalGenerator; } }

        public override GenericBaseGenerator BaseGenerator
        {
            get { return InternalGenerator; }
        }

        /// <summary>
        /// The constructor always creates InternalGenerator, so this measurement reports a
        /// generator unconditionally.
        /// </summary>
        public override bool HasGenerator => true;

        public IXYGraph ThdRatio { get { return (IXYGraph)GetGraphObject(MeasurementResultType.ThdRatioVsGeneratorLevel); } }
        public IXYGraph ThdLevel { get { return (IXYGraph)GetGraphObject(MeasurementResultType.ThdLevelVsGeneratorLevel); } }
        public IXYGraph ThdNRatio { get { return (IXYGraph)GetGraphObject(MeasurementResultType.ThdNRatioVsGeneratorLevel); } }
        public IXYGraph ThdNLevel { get { return (IXYGraph)GetGraphObject(MeasurementResultType.ThdNLevelVsGeneratorLevel); } }
        public IXYGraph Level { get { return (IXYGraph)GetGraphObject(MeasurementResultType.LevelVsGeneratorLevel); } }
        public IXYGraph RmsLevelAcPlusDc { get { return (IXYGraph)GetGraphObject(MeasurementResultType.RmsLevelAcPlusDcVsGeneratorLevel); } }
        public IXYGraph Gain { get { return (IXYGraph)GetGraphObject(MeasurementResultType.GainVsGeneratorLevel); } }
        public ILinearityXYGraph Linearity { get { return (ILinearityXYGraph)GetGraphObject(MeasurementResultType.Linearity); } }
        /// <summary>
        /// These four and SinadVsMeasuredLevel plot against the measured level; the remaining
        /// graphs plot against the generator level.
        /// </summary>
        public IXYGraph ThdRatioVsMeasuredLevel { get { return (IXYGraph)GetGraphObject(MeasurementResultType.ThdRatioVsMeasuredLevel); } }
        public IXYGraph ThdLevelVsMeasuredLevel { get { return (IXYGraph)GetGraphObject(MeasurementResultType.ThdLevelVsMeasuredLevel); } }
        public IXYGraph ThdNRatioVsMeasuredLevel { get { return (IXYGraph)GetGraphObject(MeasurementResultType.ThdNRatioVsMeasuredLevel); } }
        public IXYGraph ThdNLevelVsMeasuredLevel { get { return (IXYGraph)GetGraphObject(MeasurementResultType.ThdNLevelVsMeasuredLevel); } }
        public IHarmonicXYGraph DistortionProductRatio { get { return (IHarmonicXYGraph)GetGraphObject(MeasurementResultType.DistortionProductRatioVsGeneratorLevel); } }
        public IHarmonicXYGraph DistortionProductLevel { get { return (IHarmonicXYGraph)GetGraphObject(MeasurementResultType.DistortionProductLevelVsGeneratorLevel); } }
        public IXYGraph PeakLevel { get { return (IXYGraph)GetGraphObject(MeasurementResultType.PeakLevelVsGeneratorLevel); } }
        public IXYGraph AvergeJitterLevel { get { return (IXYGraph)GetGraphObject(MeasurementResultType.AverageJitterLevelVsGeneratorLevel); } }
        public IXYGraph Sinad { get { return (IXYGraph)GetGraphObject(MeasurementResultType.SinadRatioVsGeneratorLevel); } }
        public IXYGraph SinadVsMeasuredLevel { get { return (IXYGraph)GetGraphObject(MeasurementResultType.SinadRatioVsMeasuredLevel); } }
        public IXYGraph NoiseLevel { get { return (IXYGraph)GetGraphObject(MeasurementResultType.NoiseLevelVsGeneratorLevel); } }
        public IXYGraph NoiseRatio { get { return (IXYGraph)GetGraphObject(MeasurementResultType.NoiseRatioVsGeneratorLevel); } }

        public ISteppedLevelSweepSettlingParametersCollection Settling { get { return this.settling;  } }

        /// <summary>
        /// Because the error flag is true, any compiled use of this property is rejected; its body
        /// only forwards to NotchTuningMode.
        /// </summary>
        [Obsolete("This property is obsolete", true)]
        public FilterTuningType FilterTuningMode
        {
            get { return NotchTuningMode; }
            set { NotchTuningMode = value; }
        }

        /// <summary>
        /// Reads and writes go through FilterTuningTypeSetting; after Dispose that setting is null,
        /// so using this property then throws NullReferenceException.
        /// </summary>
        public FilterTuningType NotchTuningMode
        {
            get { return FilterTuningTypeSetting.Value; }
            set { FilterTuningTypeSetting.Value = value; }
        }

        /// <summary>
        /// Rejected at compile time like FilterTuningMode; it returns the same object as
        /// NotchFilterFrequency.
        /// </summary>
        [Obsolete("This property is obsolete.", true)]
        public IDoubleSetting FixedTuningFrequency
        {
            get { return NotchFilterFrequency; }
        }

        public IDoubleSetting NotchFilterFrequency { get { return this._fixedTuningFrequency; } }

        public new SteppedLevelSweepContext ContextRecord { get { return (SteppedLevelSweepContext)base.ContextRecord; } }

        public override SettlingParametersCollection SettlingParameters { get { return this.settling; } }

        protected override WaveformFileSettings WaveformFileSettings
        {
            get { return null; }
        }

        /// <summary>
        /// Custom accessors forward handlers to the context's state variable. Handlers are invoked
        /// by that variable with whatever sender it passes, and they stay attached after Dispose
        /// unless removed.
        /// </summary>
        public event EventHandler LevelWasClippedEvent
        {
            add { ContextRecord.LevelWasClipped.ValueChanged += value; }
            remove { ContextRecord.LevelWasClipped.ValueChanged -= value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The flag makes a repeat call skip disposing fields already set to null;
                // base.Dispose still runs every time.
                if (!this.disposed)
                {
                    InternalGenerator.Dispose();
                    InternalGenerator = null;

                    this.settling.Dispose();
                    this.settling = null;

                    FilterTuningTypeSetting.Dispose();
                    FilterTuningTypeSetting = null;

                    _fixedTuningFrequency.Dispose();
                    _fixedTuningFrequency = null;
                }
                this.disposed = true;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Maps level, THD+N and AC+DC RMS level onto the base collection's indexer by settling
        /// type.
        /// </summary>
        private class SteppedLevelSweepSettlingParametersCollection : SettlingParametersCollection, ISteppedLevelSweepSettlingParametersCollection
        {
            public SteppedLevelSweepSettlingParametersCollection(ISettlingInfo settling) : base(settling)
            {
            }

            public ISettlingParameters Level
            {
                get { return this[SettlingParametersType.Level]; }
            }

            public ISettlingParameters ThdN
            {
                get { return this[SettlingParametersType.ThdN]; }
            }

            public ISettlingParameters RmsLevelAcPlusDc
            {
                get { return this[SettlingParametersType.RmsLevelAcPlusDc]; }
            }
        }
    }
}
