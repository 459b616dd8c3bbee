/*
 * Exposes a set of internal graph and sequence-step interfaces to COM clients through thin sealed
 * wrapper classes. Each wrapper holds one underlying object in its Instance property and forwards
 * every member to it. DynamicResultGraph reports what kind of result graph it holds through a long
 * run of Is* flags, and its matching As* method hands out a typed wrapper for that kind. The three
 * step classes forward enable state, name, type, index and edit operations. Their collection
 * classes wrap each element on access and enumerate by index. The wrappers keep no state beyond
 * the wrapped reference, so every read and write goes straight to the underlying object.
 */
using DalleVex.API;
using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{

    /// <summary>
    /// AutoDual generates a class interface that early-bound COM clients bind to by layout. Adding,
    /// removing or reordering public members of any class here therefore changes that interface, so
    /// keep the member order stable when editing.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class DynamicResultGraph
    {

        /// <summary>
        /// The wrapped graph is internal, so COM clients see only the forwarding members below,
        /// while other code in this assembly can still reach it.
        /// </summary>
        internal IDynamicResultGraph Instance { get; }

        /// <summary>
        /// The constructor is internal, so only this assembly creates wrappers. It stores the
        /// reference without a null check, so a null instance fails only when a member is first
        /// used.
        /// </summary>
        internal DynamicResultGraph(IDynamicResultGraph instance) => Instance = instance;

        /// <summary>
        /// Input is a plain cast of whatever the underlying Input returns, with no mapping of
        /// values. ResultType on the next line instead goes through the ToEnum conversion.
        /// </summary>
        public TelviRixInputSelection Input => (TelviRixInputSelection)Instance.Input;

        /// <summary>
        /// The underlying result type is converted with ToEnum into the public
        /// MeasurementResultTypeEnum on every read; nothing is cached.
        /// </summary>
        public MeasurementResultTypeEnum ResultType => Instance.ResultType.ToEnum();

        /// <summary>
        /// IsSource and IsDerived are the only two flags in this class with no As* counterpart.
        /// Every other Is* flag pairs with an As* method of the same kind name.
        /// </summary>
        public System.Boolean IsSource => Instance.IsSource;

        public System.Boolean IsDerived => Instance.IsDerived;

        /// <summary>
        /// Each Is* flag is read live from the underlying graph on every access. A caller can test
        /// the flag for a kind before asking for the matching As* view.
        /// </summary>
        public System.Boolean IsBitsGraph => Instance.IsBitsGraph;

        public System.Boolean IsMetadataGraph => Instance.IsMetadataGraph;

        public System.Boolean IsMeterGraph => Instance.IsMeterGraph;

        public System.Boolean IsVerticalBarGraph => Instance.IsVerticalBarGraph;

        public System.Boolean IsXYGraph => Instance.IsXYGraph;

        public System.Boolean IsOffsetMeterResult => Instance.IsOffsetMeterResult;

        public System.Boolean IsOffsetXYResult => Instance.IsOffsetXYResult;

        public System.Boolean IsStatisticsMeterFromMeterResult => Instance.IsStatisticsMeterFromMeterResult;

        public System.Boolean IsStatisticsMeterFromXYResult => Instance.IsStatisticsMeterFromXYResult;

        public System.Boolean IsStatisticsMeterFromLevelAndDistortionResult => Instance.IsStatisticsMeterFromLevelAndDistortionResult;

        public System.Boolean IsNormalizeInvertResult => Instance.IsNormalizeInvertResult;

        public System.Boolean IsSpecifyDataPointsResult => Instance.IsSpecifyDataPointsResult;

        public System.Boolean IsSpecifySingleDataPointResult => Instance.IsSpecifySingleDataPointResult;

        public System.Boolean IsSpecifySingleDataPointFromLevelAndDistortionResult => Instance.IsSpecifySingleDataPointFromLevelAndDistortionResult;

        public System.Boolean IsSmoothResult => Instance.IsSmoothResult;

        public System.Boolean IsTimeDomainSmoothResult => Instance.IsTimeDomainSmoothResult;

        public System.Boolean IsCompareMeterResult => Instance.IsCompareMeterResult;

        public System.Boolean IsCompareXYResult => Instance.IsCompareXYResult;

        public System.Boolean IsSensitivityXYResult => Instance.IsSensitivityXYResult;

        public System.Boolean IsSensitivityMeterResult => Instance.IsSensitivityMeterResult;

        public System.Boolean IsAnsiS322FitLimitsToDataXyResult => Instance.IsAnsiS322FitLimitsToDataXyResult;

        public System.Boolean IsCompareLevelAndDistortionResult => Instance.IsCompareLevelAndDistortionResult;

        public System.Boolean IsStatisticsXYResult => Instance.IsStatisticsXYResult;

        public System.Boolean IsStatisticsXYLevelAndDistortionResult => Instance.IsStatisticsXYLevelAndDistortionResult;

        public System.Boolean IsHarmonicSumMeter => Instance.IsHarmonicSumMeter;

        public System.Boolean IsToneMeterGraph => Instance.IsToneMeterGraph;

        public System.Boolean IsToneCrosstalkMeterGraph => Instance.IsToneCrosstalkMeterGraph;

        public System.Boolean IsRatioToneMeterGraph => Instance.IsRatioToneMeterGraph;

        public System.Boolean IsDataDistributionResult => Instance.IsDataDistributionResult;

        public System.Boolean IsHarmonicXYGraph => Instance.IsHarmonicXYGraph;

        public System.Boolean IsCompareEncodedBitstreamResult => Instance.IsCompareEncodedBitstreamResult;

        public System.Boolean IsCustomMeterGraph => Instance.IsCustomMeterGraph;

        public System.Boolean IsCustomXYGraph => Instance.IsCustomXYGraph;

        public System.Boolean IsCustomProcessingXyResult => Instance.IsCustomProcessingXyResult;

        public System.Boolean IsCustomProcessingMeterResult => Instance.IsCustomProcessingMeterResult;

        public System.Boolean IsCustomProcessingTabularResult => Instance.IsCustomProcessingTabularResult;

        public System.Boolean IsTabularResult => Instance.IsTabularResult;

        public System.Boolean IsEqXyResult => Instance.IsEqXyResult;

        public System.Boolean IsTedsTabularResult => Instance.IsTedsTabularResult;

        public System.Boolean IsDifferenceFrequencyDistortionXyGraph => Instance.IsDifferenceFrequencyDistortionXyGraph;
        
        /// <summary>
        /// The last four flags pair with the first four As* methods below, which come ahead of the
        /// rest rather than in flag order.
        /// </summary>
        public System.Boolean IsLinearityXyGraph => Instance.IsLinearityXyGraph;

        public System.Boolean IsWaveformDataGraph => Instance.IsWaveformDataGraph;
        
        public System.Boolean IsNormalizedDistortionRatioXYGraph => Instance.IsNormalizedDistortionRatioXYGraph;

        public System.Boolean IsXYDistortionGraph => Instance.IsXYDistortionGraph;

        /// <summary>
        /// Each As* method builds a new wrapper on every call, around whatever the matching
        /// underlying As* method returns. Two calls to AsLinearityXyGraph therefore give two
        /// distinct wrapper objects, and comparing them by reference gives false.
        /// </summary>
        public LinearityXYGraph AsLinearityXyGraph() => new LinearityXYGraph(Instance.AsLinearityXyGraph());

        public WaveformDataGraph AsWaveformDataGraph() => new WaveformDataGraph(Instance.AsWaveformDataGraph());

        public NormalizedDistortionRatioXYGraph AsNormalizedDistortionRatioXYGraph() => new NormalizedDistortionRatioXYGraph(Instance.AsNormalizedDistortionRatioXYGraph());
        
        public XYDistortionGraph AsXYDistortionGraph() => new XYDistortionGraph(Instance.AsXYDistortionGraph());
        
        /// <summary>
        /// The mapping is name for name: each As* method calls the underlying method of the same
        /// name and passes its result to that wrapper type's constructor. Adding a graph kind here
        /// means adding both its Is* flag and its As* method.
        /// </summary>
        public BitsGraph AsBitsGraph() => new BitsGraph(Instance.AsBitsGraph());

        public MetadataGraph AsMetadataGraph() => new MetadataGraph(Instance.AsMetadataGraph());

        public MeterGraph AsMeterGraph() => new MeterGraph(Instance.AsMeterGraph());

        public VerticalBarGraph AsVerticalBarGraph() => new VerticalBarGraph(Instance.AsVerticalBarGraph());

        public XYGraph AsXYGraph() => new XYGraph(Instance.AsXYGraph());

        public OffsetMeterResult AsOffsetMeterResult() => new OffsetMeterResult(Instance.AsOffsetMeterResult());

        public OffsetXYResult AsOffsetXYResult() => new OffsetXYResult(Instance.AsOffsetXYResult());

        public StatisticsMeterFromMeterResult AsStatisticsMeterFromMeterResult() => new StatisticsMeterFromMeterResult(Instance.AsStatisticsMeterFromMeterResult());

        public StatisticsMeterFromXYResult AsStatisticsMeterFromXYResult() => new StatisticsMeterFromXYResult(Instance.AsStatisticsMeterFromXYResult());

        public StatisticsMeterFromLevelAndDistortionResult AsStatisticsMeterFromLevelAndDistortionResult() => new StatisticsMeterFromLevelAndDistortionResult(Instance.AsStatisticsMeterFromLevelAndDistortionResult());

        public NormalizeInvertResult AsNormalizeInvertResult() => new NormalizeInvertResult(Instance.AsNormalizeInvertResult());

        public SpecifyDataPointsResult AsSpecifyDataPointsResult() => new SpecifyDataPointsResult(Instance.AsSpecifyDataPointsResult());

        public SpecifySingleDataPointResult AsSpecifySingleDataPointResult() => new SpecifySingleDataPointResult(Instance.AsSpecifySingleDataPointResult());

        public SpecifySingleDataPointFromLevelAndDistortionResult AsSpecifySingleDataPointFromLevelAndDistortionResult() => new SpecifySingleDataPointFromLevelAndDistortionResult(Instance.AsSpecifySingleDataPointFromLevelAndDistortionResult());

        public SmoothResult AsSmoothResult() => new SmoothResult(Instance.AsSmoothResult());

        public TimeDomainSmoothResult AsTimeDomainSmoothResult() => new TimeDomainSmoothResult(Instance.AsTimeDomainSmoothResult());

        public CompareMeterResult AsCompareMeterResult() => new CompareMeterResult(Instance.AsCompareMeterResult());

        public CompareXYResult AsCompareXYResult() => new CompareXYResult(Instance.AsCompareXYResult());

        public SensitivityXYResult AsSensitivityXYResult() => new SensitivityXYResult(Instance.AsSensitivityXYResult());

        public SensitivityMeterResult AsSensitivityMeterResult() => new SensitivityMeterResult(Instance.AsSensitivityMeterResult());

        public AnsiS322FitLimitsToDataXyResult AsAnsiS322FitLimitsToDataXyResult() => new AnsiS322FitLimitsToDataXyResult(Instance.AsAnsiS322FitLimitsToDataXyResult());

        public CompareLevelAndDistortionResult AsCompareLevelAndDistortionResult() => new CompareLevelAndDistortionResult(Instance.AsCompareLevelAndDistortionResult());

        public StatisticsXYResult AsStatisticsXYResult() => new StatisticsXYResult(Instance.AsStatisticsXYResult());

        public StatisticsXYLevelAndDistortionResult AsStatisticsXYLevelAndDistortionResult() => new StatisticsXYLevelAndDistortionResult(Instance.AsStatisticsXYLevelAndDistortionResult());

        public HarmonicSumMeter AsHarmonicSumMeter() => new HarmonicSumMeter(Instance.AsHarmonicSumMeter());

        public ToneMeterGraph AsToneMeterGraph() => new ToneMeterGraph(Instance.AsToneMeterGraph());

        public ToneCrosstalkMeterGraph AsToneCrosstalkMeterGraph() => new ToneCrosstalkMeterGraph(Instance.AsToneCrosstalkMeterGraph());

        public RatioToneMeterGraph AsRatioToneMeterGraph() => new RatioToneMeterGraph(Instance.AsRatioToneMeterGraph());

        public DataDistributionResult AsDataDistributionResult() => new DataDistributionResult(Instance.AsDataDistributionResult());

        public HarmonicXYGraph AsHarmonicXYGraph() => new HarmonicXYGraph(Instance.AsHarmonicXYGraph());

        public CompareEncodedBitstreamResult AsCompareEncodedBitstreamResult() => new CompareEncodedBitstreamResult(Instance.AsCompareEncodedBitstreamResult());

        public CustomMeterGraph AsCustomMeterGraph() => new CustomMeterGraph(Instance.AsCustomMeterGraph());

        public CustomXYGraph AsCustomXYGraph() => new CustomXYGraph(Instance.AsCustomXYGraph());

        public CustomProcessingXyResult AsCustomProcessingXyResult() => new CustomProcessingXyResult(Instance.AsCustomProcessingXyResult());

        public CustomProcessingMeterResult AsCustomProcessingMeterResult() => new CustomProcessingMeterResult(Instance.AsCustomProcessingMeterResult());

        public CustomProcessingTabularResult AsCustomProcessingTabularResult() => new CustomProcessingTabularResult(Instance.AsCustomProcessingTabularResult());

        public TabularResult AsTabularResult() => new TabularResult(Instance.AsTabularResult());

        public EqXyResult AsEqXyResult() => new EqXyResult(Instance.AsEqXyResult());

        public TedsTabularResult AsTedsTabularResult() => new TedsTabularResult(Instance.AsTedsTabularResult());

        public DifferenceFrequencyDistortionXyGraph AsDifferenceFrequencyDistortionXyGraph() => new DifferenceFrequencyDistortionXyGraph(Instance.AsDifferenceFrequencyDistortionXyGraph());
    }

    /// <summary>
    /// Wraps one step of a sequence and forwards each member to the underlying step. Apart from the
    /// step type cast, nothing is converted or checked on the way.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class EnableGeneratorStep
    {
        /// <summary>
        /// This is the only field; the wrapper holds no copy of the step's name, flag or index.
        /// </summary>
        internal IEnableGeneratorStep Instance { get; }
    
        /// <summary>
        /// Stores the step reference as given. Wrappers are made only inside this assembly, for
        /// example by the collection indexer further down.
        /// </summary>
        internal EnableGeneratorStep(IEnableGeneratorStep instance) => this.Instance = instance;
    
        /// <summary>
        /// Enabled writes straight through to the underlying step, and this wrapper adds no
        /// validation of its own.
        /// </summary>
        public System.Boolean Enabled
        {
            get => Instance.Enabled;
            set => Instance.Enabled = value;
        }
    
        /// <summary>
        /// Name is forwarded the same way. A null or empty string is passed on unchanged, because
        /// nothing here inspects the value.
        /// </summary>
        public System.String Name
        {
            get => Instance.Name;
            set => Instance.Name = value;
        }
    
        /// <summary>
        /// StepType is a direct cast to SequenceStepType with no mapping of values.
        /// </summary>
        public SequenceStepType StepType => (SequenceStepType)Instance.StepType;
    
        public System.Boolean CanDelete => Instance.CanDelete;
    
        /// <summary>
        /// StepIndex is read from the underlying step on each access rather than cached here.
        /// </summary>
        public System.Int32 StepIndex => Instance.StepIndex;
    
        /// <summary>
        /// Delete forwards without consulting CanDelete, so a caller who cares should read
        /// CanDelete first.
        /// </summary>
        public void Delete() => Instance.Delete();
    
        /// <summary>
        /// Returns the underlying call's Boolean result unchanged.
        /// </summary>
        public System.Boolean CopyToClipboard() => Instance.CopyToClipboard();
    
        /// <summary>
        /// The target index is passed through with no range check made here.
        /// </summary>
        public void MoveTo(System.Int32 index) => Instance.MoveTo(index);
    }
    /// <summary>
    /// This is a read-only view over generator steps; unlike the VBias and wideband speech
    /// collections, it offers no Add method.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class EnableGeneratorStepCollection : System.Collections.IEnumerable
    {
        internal IEnableGeneratorStepCollection Instance { get; }
    
        internal EnableGeneratorStepCollection(IEnableGeneratorStepCollection instance) => this.Instance = instance;
    
        /// <summary>
        /// Count is re-read from the underlying collection on every access, including once per pass
        /// of the enumerator. A step added or deleted during a foreach therefore changes where the
        /// loop stops.
        /// </summary>
        public System.Int32 Count => Instance.Count;
    
        /// <summary>
        /// Each index access wraps the element anew. Reading this[0] twice yields two different
        /// EnableGeneratorStep objects, each over what Instance[0] returned at that moment.
        /// </summary>
        public EnableGeneratorStep this[System.Int32 index] => new EnableGeneratorStep(Instance[index]);

        /// <summary>
        /// The enumerator goes through the indexer, so foreach yields EnableGeneratorStep wrappers.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
    
    }
    /// <summary>
    /// Has the same shape as EnableGeneratorStep, forwarding every member to a VBias enable step.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class EnableVBiasStep
    {
        /// <summary>
        /// Again, the wrapped step is the only state held.
        /// </summary>
        internal IEnableVBiasStep Instance { get; }
    
        internal EnableVBiasStep(IEnableVBiasStep instance) => this.Instance = instance;
    
        public System.Boolean Enabled
        {
            get => Instance.Enabled;
            set => Instance.Enabled = value;
        }
    
        public System.String Name
        {
            get => Instance.Name;
            set => Instance.Name = value;
        }
    
        /// <summary>
        /// As with generator steps, the underlying step type is cast directly to SequenceStepType.
        /// </summary>
        public SequenceStepType StepType => (SequenceStepType)Instance.StepType;
    
        public System.Boolean CanDelete => Instance.CanDelete;
    
        public System.Int32 StepIndex => Instance.StepIndex;
    
        public void Delete() => Instance.Delete();
    
        public System.Boolean CopyToClipboard() => Instance.CopyToClipboard();
    
        public void MoveTo(System.Int32 index) => Instance.MoveTo(index);
    }
    /// <summary>
    /// Mirrors the generator-step collection but also exposes Add.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class EnableVBiasStepCollection : System.Collections.IEnumerable
    {
        internal IEnableVBiasStepCollection Instance { get; }
    
        internal EnableVBiasStepCollection(IEnableVBiasStepCollection instance) => this.Instance = instance;
    
        /// <summary>
        /// Count is re-read on every access, so the enumerator sees a step added during the loop.
        /// </summary>
        public System.Int32 Count => Instance.Count;
    
        /// <summary>
        /// Builds a fresh EnableVBiasStep wrapper on each access.
        /// </summary>
        public EnableVBiasStep this[System.Int32 index] => new EnableVBiasStep(Instance[index]);
    
        /// <summary>
        /// Add takes no arguments, forwards to the underlying collection and wraps the step it
        /// returns. The new step's Name and Enabled can then be set through the returned wrapper.
        /// </summary>
        public EnableVBiasStep Add() => new EnableVBiasStep(Instance.Add());
    
        /// <summary>
        /// As with the generator steps, enumeration yields EnableVBiasStep wrappers.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
    }
    /// <summary>
    /// Carries one more flag than the other step wrappers: WidebandSpeechEnabled, which is separate
    /// from the Enabled flag shared by all three step kinds.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class EnableWidebandSpeechStep
    {
        internal IEnableWidebandSpeechStep Instance { get; }
    
        internal EnableWidebandSpeechStep(IEnableWidebandSpeechStep instance) => this.Instance = instance;
    
        public System.Boolean Enabled
        {
            get => Instance.Enabled;
            set => Instance.Enabled = value;
        }
    
        /// <summary>
        /// This flag is forwarded for read and write like Enabled. The two are independent
        /// properties here, and this wrapper ties neither one to the other.
        /// </summary>
        public System.Boolean WidebandSpeechEnabled
        {
            get => Instance.WidebandSpeechEnabled;
            set => Instance.WidebandSpeechEnabled = value;
        }
    
        public System.String Name
        {
            get => Instance.Name;
            set => Instance.Name = value;
        }
    
        public SequenceStepType StepType => (SequenceStepType)Instance.StepType;
    
        public System.Boolean CanDelete => Instance.CanDelete;
    
        public System.Int32 StepIndex => Instance.StepIndex;
    
        /// <summary>
        /// Delete, CopyToClipboard and MoveTo forward exactly as in the other two step wrappers,
        /// with no checks added.
        /// </summary>
        public void Delete() => Instance.Delete();
    
        public System.Boolean CopyToClipboard() => Instance.CopyToClipboard();
    
        public void MoveTo(System.Int32 index) => Instance.MoveTo(index);
    }
    /// <summary>
    /// Mirrors EnableVBiasStepCollection for wideband speech steps, including Add.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class EnableWidebandSpeechStepCollection : System.Collections.IEnumerable
    {
        internal IEnableWidebandSpeechStepCollection Instance { get; }
    
        internal EnableWidebandSpeechStepCollection(IEnableWidebandSpeechStepCollection instance) => this.Instance = instance;
    
        /// <summary>
        /// Count is read live, so it is evaluated again on each pass of the enumerator.
        /// </summary>
        public System.Int32 Count => Instance.Count;
    
        /// <summary>
        /// Builds a fresh wrapper per access, so repeated reads of one index give distinct objects.
        /// </summary>
        public EnableWidebandSpeechStep this[System.Int32 index] => new EnableWidebandSpeechStep(Instance[index]);
    
        /// <summary>
        /// Wraps the step returned by the underlying Add. Further settings such as
        /// WidebandSpeechEnabled are then made through that wrapper.
        /// </summary>
        public EnableWidebandSpeechStep Add() => new EnableWidebandSpeechStep(Instance.Add());
    
        /// <summary>
        /// Enumeration yields EnableWidebandSpeechStep wrappers, as the indexer does.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
    }
}
