/*
 * Wraps a bandpass level-sweep context as a batch measurement. The constructor builds a stepped
 * level-sweep generator from the context's generator, sweep parameters, setup and clipping flag.
 * It then builds a settling collection and five setting wrappers, each registered with the report.
 * Results are XY graphs plotted against generator level, looked up by result type on each access.
 * An event forwards changes of the context's level-clipped value. Unlike the single-point level
 * measurement, it always reports having a generator and has no waveform file settings. Dispose
 * releases and nulls every owned object once before handing on to the base class.
 */
using System;
using DalleVex.API;
using DalleVex.Om;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.FenmeVio.Reports;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class BandpassLevelSweepMeasurement : BatchMeasurement, IBandpassLevelSweepMeasurement
    {
        private BandpassLevelSweepSettlingParametersCollection _settling;
        private EnumSetting<BandpassSelectivityType> _selectivityType;
        private DoubleSetting _minFreq;
        private DoubleSetting _maxFreq;
        private EnumSetting<FilterTuningType> _filterTuningType;
        private DoubleSetting _fixedTuningFrequency;

        internal BandpassLevelSweepMeasurement(BandpassLevelSweepContext context)
            :base(context)
        {
            // The generator is created first and gets the same LevelWasClipped object whose
            // ValueChanged the LevelWasClippedEvent accessors use.
            InternalGenerator = new SteppedLevelSweepGenerator(context.Generator, context.SweepParams, context.SetupContext, context.LevelWasClipped);
            _selectivityType = new EnumSetting<BandpassSelectivityType>(context.Settings.Selectivity);
            AddSettingToReport(ReportLabel.FilterSelectivity, _selectivityType);
            _settling = new BandpassLevelSweepSettlingParametersCollection(context);
			// The band limits take units from context.UnitReferences, whereas the fixed tuning
			// frequency uses context.SetupContext.UnitReferences.
			_minFreq = new DoubleSetting(context.Settings.RectangularBandMinFreq, context.UnitReferences);
            AddSettingToReport(ReportLabel.RectangularBandMinimumFrequency, _minFreq);
            _maxFreq = new DoubleSetting(context.Settings.RectangularBandMaxFreq, context.UnitReferences);
            AddSettingToReport(ReportLabel.RectangularBandMaximumFrequency, _maxFreq);
            _filterTuningType = new EnumSetting<FilterTuningType>(context.Settings.FilterTuning.FilterTuningMode, context.Settings.FilterTuning.IsTuningAllowed);
            AddSettingToReport(ReportLabel.FilterTuning, _filterTuningType);
            _fixedTuningFrequency = new DoubleSetting(context.Settings.FilterTuning.FixedTuningFrequency, context.SetupContext.UnitReferences);
            AddSettingToReport(ReportLabel.FixedFilterTuningFrequency, _fixedTuningFrequency);
        }

        public ISteppedLevelSweepGenerator Generator { get { return InternalGenerator; } }
        /// <summary>
        /// Exposes the concrete generator type. The private setter limits changes to the
        /// constructor and Dispose.
        /// </summary>
        public SteppedLevelSweepGenerator InternalGenerator { get; private set; }
        public override GenericBaseGenerator BaseGenerator
        {
            get { return InternalGenerator; }
        }
        /// <summary>
        /// Fixed at true because the constructor always creates InternalGenerator.
        /// </summary>
        public override bool HasGenerator
        {
            get { return true; }
        }

        public new static MeasurementType MeasurementType
        {
            get { return MeasurementType.BandpassLevelSweep; }
        }

        /// <summary>
        /// Same contract as the other factories: args[0] must be a BandpassLevelSweepContext, and
        /// an empty array or a wrong type throws.
        /// </summary>
        public static BandpassLevelSweepMeasurement Create(params object[] args)
        {
            return new BandpassLevelSweepMeasurement((BandpassLevelSweepContext)args[0]);
        }

        public BandpassSelectivityType Selectivity
        {
            get { return _selectivityType.Value; }
            set { _selectivityType.Value = value; }
        }
        public IDoubleSetting RectangularBandMinFrequency { get { return _minFreq; } }
        public IDoubleSetting RectangularBandMaxFrequency { get { return _maxFreq; } }

        public IEnumSetting<BandpassSelectivityType> SelectivitySetting { get { return _selectivityType; } }

        /// <summary>
        /// Each graph property calls GetGraphObject and casts to the graph interface every time, so
        /// nothing is cached here.
        /// </summary>
        public IXYGraph Level { get { return (IXYGraph)GetGraphObject(MeasurementResultType.LevelVsGeneratorLevel); } }
        public IXYGraph Gain { get { return (IXYGraph)GetGraphObject(MeasurementResultType.GainVsGeneratorLevel); } }
        public ILinearityXYGraph Linearity { get { return (ILinearityXYGraph)GetGraphObject(MeasurementResultType.Linearity); } }

        public IBandpassLevelSweepSettlingParametersCollection Settling { get { return _settling; } }

        public FilterTuningType FilterTuningMode
        {
            get { return _filterTuningType.Value; }
            set { _filterTuningType.Value = value; }
        }

        public IEnumSetting<FilterTuningType> FilterTuningModeSetting { get { return _filterTuningType; } }
        public IDoubleSetting FixedTuningFrequency { get { return _fixedTuningFrequency; } }

        public IXYGraph PeakLevel { get { return (IXYGraph)GetGraphObject(MeasurementResultType.PeakLevelVsGeneratorLevel); } }
        public IXYGraph AvergeJitterLevel { get { return (IXYGraph)GetGraphObject(MeasurementResultType.AverageJitterLevelVsGeneratorLevel); } }

        /// <summary>
        /// Typed view of the base context. The cast holds because the constructor only accepts a
        /// BandpassLevelSweepContext.
        /// </summary>
        public new BandpassLevelSweepContext ContextRecord { get { return (BandpassLevelSweepContext)base.ContextRecord; } }
        public override SettlingParametersCollection SettlingParameters { get { return _settling; } }

        /// <summary>
        /// Custom accessors attach handlers directly to the context's LevelWasClipped.ValueChanged.
        /// The handlers are stored on that value, not on this measurement.
        /// </summary>
        public event EventHandler LevelWasClippedEvent
        {
            add { ContextRecord.LevelWasClipped.ValueChanged += value; } 
            remove { ContextRecord.LevelWasClipped.ValueChanged -= value; } 
        }

        /// <summary>
        /// Passes the whole sweep context as ISettlingInfo. Level is the
        /// SettlingParametersType.Level entry of the base indexer.
        /// </summary>
        private class BandpassLevelSweepSettlingParametersCollection : SettlingParametersCollection, IBandpassLevelSweepSettlingParametersCollection
        {
            public BandpassLevelSweepSettlingParametersCollection(ISettlingInfo settling)
                : base(settling)
            { }

            public ISettlingParameters Level { get { return this[SettlingParametersType.Level]; } }
        }

        /// <summary>
        /// Returns null for waveform file settings, since a stepped level sweep has no waveform
        /// file.
        /// </summary>
        protected override WaveformFileSettings WaveformFileSettings
        {
            get { return null; }
        }

        private bool disposed = false;
        /// <summary>
        /// Every owned field, including the setting wrappers, is disposed and set to null.
        /// Properties such as Selectivity or FixedTuningFrequency must therefore not be read after
        /// disposal. A repeat call skips these steps but still reaches base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (!disposed)
                {
                    InternalGenerator.Dispose();
                    InternalGenerator = null;
                    _settling.Dispose();
                    _settling = null;
                    _selectivityType.Dispose();
                    _selectivityType = null;
                    _minFreq.Dispose();
                    _minFreq = null;
                    _maxFreq.Dispose();
                    _maxFreq = null;
                    _filterTuningType.Dispose();
                    _filterTuningType = null;
                    _fixedTuningFrequency.Dispose();
                    _fixedTuningFrequency = null;
                }
                disposed = true;
            }
            base.Dispose(disposing);
        }
    }
}
