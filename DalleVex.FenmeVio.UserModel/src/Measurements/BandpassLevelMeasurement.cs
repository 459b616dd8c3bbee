/*
 * Wraps a bandpass level context as a user-model measurement. The constructor builds a
 * square-with-arbitrary-waveform generator, a settling collection and five setting wrappers from
 * the context, and registers each wrapper with the report under its own label. Public properties
 * expose those wrappers, the enum values read and written through them, and result graphs looked
 * up by result type. The base-class overrides return the same generator and settling objects, so
 * the base and the public API share one instance of each. Dispose releases the owned objects once
 * and then hands on to the base class.
 */
using DalleVex.API;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Generators;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Common;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class BandpassLevelMeasurement : MeterBaseMeasurement, IBandpassLevelMeasurement
    {
        /// <summary>
        /// Not readonly because Dispose sets it to null, so members that read it must not be used
        /// after disposal.
        /// </summary>
        private BandpassGenerator generator;
        private BandpassSettlingParametersCollection settling;
        private readonly EnumSetting<BandpassSelectivityType> _selectivityType;
        private readonly DoubleSetting _rectBandMinFreq;
        private readonly DoubleSetting _rectBandMaxFreq;
        private readonly EnumSetting<FilterTuningType> _filterTuningType;
        private readonly DoubleSetting _fixedTuningFrequency;

        internal BandpassLevelMeasurement(BandpassLevelContext levelContext)
            : base(levelContext)
        {
            // Passes this measurement as the generator's on/off parent. The generator is built
            // right after the base constructor and before any setting wrapper.
            generator = new BandpassGenerator(levelContext, this);
            settling = new BandpassSettlingParametersCollection(levelContext);
            _selectivityType = new EnumSetting<BandpassSelectivityType>(levelContext.Settings.Selectivity);
            AddSettingToReport(ReportLabel.FilterSelectivity, _selectivityType);
            _rectBandMinFreq = new DoubleSetting(levelContext.Settings.RectangularBandMinFreq, levelContext.SetupContext.UnitReferences);
            AddSettingToReport(ReportLabel.RectangularBandMinimumFrequency, _rectBandMinFreq);
            _rectBandMaxFreq = new DoubleSetting(levelContext.Settings.RectangularBandMaxFreq, levelContext.SetupContext.UnitReferences);
            AddSettingToReport(ReportLabel.RectangularBandMaximumFrequency, _rectBandMaxFreq);
            // Unlike the other wrappers, the tuning-mode setting also receives the context's
            // IsTuningAllowed value along with the mode.
            _filterTuningType = new EnumSetting<FilterTuningType>(levelContext.Settings.FilterTuning.FilterTuningMode, levelContext.Settings.FilterTuning.IsTuningAllowed);
            AddSettingToReport(ReportLabel.FilterTuning, _filterTuningType);
            _fixedTuningFrequency = new DoubleSetting(levelContext.Settings.FilterTuning.FixedTuningFrequency, levelContext.SetupContext.UnitReferences);
            AddSettingToReport(ReportLabel.FixedFilterTuningFrequency, _fixedTuningFrequency);
        }

        public new static MeasurementType MeasurementType { get { return MeasurementType.BandpassLevel; } }

        /// <summary>
        /// Factory with a loose signature: args[0] must be a BandpassLevelContext and any further
        /// arguments are ignored. An empty array throws IndexOutOfRangeException and a wrong type
        /// throws InvalidCastException.
        /// </summary>
        public static BandpassLevelMeasurement Create(params object[] args)
        {
            return new BandpassLevelMeasurement((BandpassLevelContext)args[0]);
        }

        public IBandpassGenerator Generator { get { return generator; } }
        public BandpassSelectivityType Selectivity 
        {
            get { return _selectivityType.Value; }
            set { _selectivityType.Value = value; }
        }
        public IEnumSetting<BandpassSelectivityType> SelectivitySetting { get { return _selectivityType; } }
        public IDoubleSetting RectangularBandMinFrequency { get { return _rectBandMinFreq; } }
        public IDoubleSetting RectangularBandMaxFrequency { get { return _rectBandMaxFreq; } }
        public FilterTuningType FilterTuningMode 
        {
            get { return _filterTuningType.Value; }
            set { _filterTuningType.Value = value; }
        }
        public IEnumSetting<FilterTuningType> FilterTuningModeSetting { get { return _filterTuningType; } }
        public IDoubleSetting FixedTuningFrequency { get { return _fixedTuningFrequency; } }
        /// <summary>
        /// Peak and average-jitter graphs come through GetGraphObject, while Level reads the
        /// ResultCollection indexer directly. Each result is cast to IMeterGraph on every access.
        /// </summary>
        public IMeterGraph PeakLevel { get { return (IMeterGraph)GetGraphObject(MeasurementResultType.PeakLevelMeter); } }
        public IMeterGraph AvergeJitterLevel { get { return (IMeterGraph)GetGraphObject(MeasurementResultType.AverageJitterLevelMeter); } }
        public IBandpassSettlingParametersCollection Settling { get { return settling; } }
        public IMeterGraph Level { get { return (IMeterGraph)ResultCollection[MeasurementResultType.LevelMeter]; } }
        /// <summary>
        /// Reads the generator type from the context record through InvokeServices.DoInvoke, not
        /// from the generator object.
        /// </summary>
        public SquarewaveGeneratorType GeneratorType { get { return InvokeServices.DoInvoke(() => ContextRecord.Generator.GeneratorType.Value); } }

        /// <summary>
        /// Hides the base property with a typed view. The cast holds because the only constructor
        /// accepts a BandpassLevelContext.
        /// </summary>
        public new BandpassLevelContext ContextRecord
        {
            get { return (BandpassLevelContext)base.ContextRecord; }
        }

        private bool disposed = false;
        /// <summary>
        /// The flag is checked only when disposing is true. A repeat call skips the releases but
        /// still reaches base.Dispose, and a call with false releases nothing here. Only generator
        /// and settling are set to null.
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
                    _selectivityType.Dispose();
                    _rectBandMinFreq.Dispose();
                    _rectBandMaxFreq.Dispose();
                    _filterTuningType.Dispose();
                    _fixedTuningFrequency.Dispose();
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
            get { return settling; }
        }

        protected override WaveformFileSettings WaveformFileSettings
        {
            get { return generator.InternalWaveformSettings; }
        }

        /// <summary>
        /// Gives the generator's type enum as its integer value.
        /// </summary>
        public int CurrentGeneratorTypeIndex
        {
            get { return (int)generator.GeneratorType; }
        }

        /// <summary>
        /// Adds nothing to SquareWithArbGenerator beyond the IBandpassGenerator interface. It is
        /// built from the whole context plus its Generator sub-record.
        /// </summary>
        private class BandpassGenerator : SquareWithArbGenerator, IBandpassGenerator
        {
            public BandpassGenerator(BandpassLevelContext levelContext, IGeneratorOnOff parent)
                : base(levelContext, levelContext.Generator, parent)
            { }
        }
    }
}
