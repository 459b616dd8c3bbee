using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
    //API2_CODE_GENERATED_FILE_MODIFY_XML_AND_SEE_GENERATE_ALL_BATCH; Xml file avaliable from API ref doc: ?section=programmability_enc#Generic/api-ref-doc/api-xml-files.htm
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class DynamicResultGraph
    {
        internal readonly IDynamicResultGraph Instance;
        internal DynamicResultGraph(IDynamicResultGraph instance) { Instance = instance; }

        public TelviRixInputSelection Input { get { return Instance.Input; } }

        public MeasurementResultType ResultType { get { return Instance.ResultType; } }

        public bool IsSource { get { return Instance.IsSource; } }

        public bool IsDerived { get { return Instance.IsDerived; } }

        public bool IsBitsGraph { get { return Instance.IsBitsGraph; } }

        public bool IsMetadataGraph { get { return Instance.IsMetadataGraph; } }

        public bool IsMeterGraph { get { return Instance.IsMeterGraph; } }

        public bool IsVerticalBarGraph { get { return Instance.IsVerticalBarGraph; } }

        public bool IsXYGraph { get { return Instance.IsXYGraph; } }

        public bool IsOffsetMeterResult { get { return Instance.IsOffsetMeterResult; } }

        public bool IsOffsetXYResult { get { return Instance.IsOffsetXYResult; } }

        public bool IsStatisticsMeterFromMeterResult { get { return Instance.IsStatisticsMeterFromMeterResult; } }

        public bool IsStatisticsMeterFromXYResult { get { return Instance.IsStatisticsMeterFromXYResult; } }

        public bool IsStatisticsMeterFromLevelAndDistortionResult { get { return Instance.IsStatisticsMeterFromLevelAndDistortionResult; } }

        public bool IsNormalizeInvertResult { get { return Instance.IsNormalizeInvertResult; } }

        public bool IsSpecifyDataPointsResult { get { return Instance.IsSpecifyDataPointsResult; } }

        public bool IsSpecifySingleDataPointResult { get { return Instance.IsSpecifySingleDataPointResult; } }

        public bool IsSpecifySingleDataPointFromLevelAndDistortionResult { get { return Instance.IsSpecifySingleDataPointFromLevelAndDistortionResult; } }

        public bool IsSmoothResult { get { return Instance.IsSmoothResult; } }

        public bool IsTimeDomainSmoothResult { get { return Instance.IsTimeDomainSmoothResult; } }

        public bool IsCompareMeterResult { get { return Instance.IsCompareMeterResult; } }

        public bool IsCompareXYResult { get { return Instance.IsCompareXYResult; } }

        public bool IsSensitivityXYResult { get { return Instance.IsSensitivityXYResult; } }

        public bool IsSensitivityMeterResult { get { return Instance.IsSensitivityMeterResult; } }

        public bool IsAnsiS322FitLimitsToDataXyResult { get { return Instance.IsAnsiS322FitLimitsToDataXyResult; } }

        public bool IsCompareLevelAndDistortionResult { get { return Instance.IsCompareLevelAndDistortionResult; } }

        public bool IsStatisticsXYResult { get { return Instance.IsStatisticsXYResult; } }

        public bool IsStatisticsXYLevelAndDistortionResult { get { return Instance.IsStatisticsXYLevelAndDistortionResult; } }

        public bool IsHarmonicSumMeter { get { return Instance.IsHarmonicSumMeter; } }

        public bool IsToneMeterGraph { get { return Instance.IsToneMeterGraph; } }

        public bool IsToneCrosstalkMeterGraph { get { return Instance.IsToneCrosstalkMeterGraph; } }

        public bool IsRatioToneMeterGraph { get { return Instance.IsRatioToneMeterGraph; } }

        public bool IsDataDistributionResult { get { return Instance.IsDataDistributionResult; } }

        public bool IsHarmonicXYGraph { get { return Instance.IsHarmonicXYGraph; } }

        public bool IsCompareEncodedBitstreamResult { get { return Instance.IsCompareEncodedBitstreamResult; } }

        public bool IsCustomMeterGraph { get { return Instance.IsCustomMeterGraph; } }

        public bool IsCustomXYGraph { get { return Instance.IsCustomXYGraph; } }

        public bool IsCustomProcessingXyResult { get { return Instance.IsCustomProcessingXyResult; } }

        public bool IsCustomProcessingMeterResult { get { return Instance.IsCustomProcessingMeterResult; } }

        public bool IsCustomProcessingTabularResult { get { return Instance.IsCustomProcessingTabularResult; } }

        public bool IsTabularResult { get { return Instance.IsTabularResult; } }

        public bool IsEqXyResult { get { return Instance.IsEqXyResult; } }

        public bool IsTedsTabularResult { get { return Instance.IsTedsTabularResult; } }

        public bool IsDifferenceFrequencyDistortionXyGraph { get { return Instance.IsDifferenceFrequencyDistortionXyGraph; } }

        public bool IsLinearityXyGraph { get { return Instance.IsLinearityXyGraph; } }

        public bool IsWaveformDataGraph { get { return Instance.IsWaveformDataGraph; } }

        public bool IsNormalizedDistortionRatioXYGraph { get { return Instance.IsNormalizedDistortionRatioXYGraph; } }

        public bool IsXYDistortionGraph { get { return Instance.IsXYDistortionGraph; } }

        public BitsGraph AsBitsGraph() { return new BitsGraph(Instance.AsBitsGraph()); }

        public MetadataGraph AsMetadataGraph() { return new MetadataGraph(Instance.AsMetadataGraph()); }

        public MeterGraph AsMeterGraph() { return new MeterGraph(Instance.AsMeterGraph()); }

        public VerticalBarGraph AsVerticalBarGraph() { return new VerticalBarGraph(Instance.AsVerticalBarGraph()); }

        public XYGraph AsXYGraph() { return new XYGraph(Instance.AsXYGraph()); }

        public OffsetMeterResult AsOffsetMeterResult() { return new OffsetMeterResult(Instance.AsOffsetMeterResult()); }

        public OffsetXYResult AsOffsetXYResult() { return new OffsetXYResult(Instance.AsOffsetXYResult()); }

        public StatisticsMeterFromMeterResult AsStatisticsMeterFromMeterResult() { return new StatisticsMeterFromMeterResult(Instance.AsStatisticsMeterFromMeterResult()); }

        public StatisticsMeterFromXYResult AsStatisticsMeterFromXYResult() { return new StatisticsMeterFromXYResult(Instance.AsStatisticsMeterFromXYResult()); }

        public StatisticsMeterFromLevelAndDistortionResult AsStatisticsMeterFromLevelAndDistortionResult() { return new StatisticsMeterFromLevelAndDistortionResult(Instance.AsStatisticsMeterFromLevelAndDistortionResult()); }

        public NormalizeInvertResult AsNormalizeInvertResult() { return new NormalizeInvertResult(Instance.AsNormalizeInvertResult()); }

        public SpecifyDataPointsResult AsSpecifyDataPointsResult() { return new SpecifyDataPointsResult(Instance.AsSpecifyDataPointsResult()); }

        public SpecifySingleDataPointResult AsSpecifySingleDataPointResult() { return new SpecifySingleDataPointResult(Instance.AsSpecifySingleDataPointResult()); }

        public SpecifySingleDataPointFromLevelAndDistortionResult AsSpecifySingleDataPointFromLevelAndDistortionResult() { return new SpecifySingleDataPointFromLevelAndDistortionResult(Instance.AsSpecifySingleDataPointFromLevelAndDistortionResult()); }

        public SmoothResult AsSmoothResult() { return new SmoothResult(Instance.AsSmoothResult()); }

        public TimeDomainSmoothResult AsTimeDomainSmoothResult() { return new TimeDomainSmoothResult(Instance.AsTimeDomainSmoothResult()); }

        public CompareMeterResult AsCompareMeterResult() { return new CompareMeterResult(Instance.AsCompareMeterResult()); }

        public CompareXYResult AsCompareXYResult() { return new CompareXYResult(Instance.AsCompareXYResult()); }

        public SensitivityXYResult AsSensitivityXYResult() { return new SensitivityXYResult(Instance.AsSensitivityXYResult()); }

        public SensitivityMeterResult AsSensitivityMeterResult() { return new SensitivityMeterResult(Instance.AsSensitivityMeterResult()); }

        public AnsiS322FitLimitsToDataXyResult AsAnsiS322FitLimitsToDataXyResult() { return new AnsiS322FitLimitsToDataXyResult(Instance.AsAnsiS322FitLimitsToDataXyResult()); }

        public CompareLevelAndDistortionResult AsCompareLevelAndDistortionResult() { return new CompareLevelAndDistortionResult(Instance.AsCompareLevelAndDistortionResult()); }

        public StatisticsXYResult AsStatisticsXYResult() { return new StatisticsXYResult(Instance.AsStatisticsXYResult()); }

        public StatisticsXYLevelAndDistortionResult AsStatisticsXYLevelAndDistortionResult() { return new StatisticsXYLevelAndDistortionResult(Instance.AsStatisticsXYLevelAndDistortionResult()); }

        public HarmonicSumMeter AsHarmonicSumMeter() { return new HarmonicSumMeter(Instance.AsHarmonicSumMeter()); }

        public ToneMeterGraph AsToneMeterGraph() { return new ToneMeterGraph(Instance.AsToneMeterGraph()); }

        public ToneCrosstalkMeterGraph AsToneCrosstalkMeterGraph() { return new ToneCrosstalkMeterGraph(Instance.AsToneCrosstalkMeterGraph()); }

        public RatioToneMeterGraph AsRatioToneMeterGraph() { return new RatioToneMeterGraph(Instance.AsRatioToneMeterGraph()); }

        public DataDistributionResult AsDataDistributionResult() { return new DataDistributionResult(Instance.AsDataDistributionResult()); }

        public HarmonicXYGraph AsHarmonicXYGraph() { return new HarmonicXYGraph(Instance.AsHarmonicXYGraph()); }

        public CompareEncodedBitstreamResult AsCompareEncodedBitstreamResult() { return new CompareEncodedBitstreamResult(Instance.AsCompareEncodedBitstreamResult()); }

        public CustomMeterGraph AsCustomMeterGraph() { return new CustomMeterGraph(Instance.AsCustomMeterGraph()); }

        public CustomXYGraph AsCustomXYGraph() { return new CustomXYGraph(Instance.AsCustomXYGraph()); }

        public CustomProcessingXyResult AsCustomProcessingXyResult() { return new CustomProcessingXyResult(Instance.AsCustomProcessingXyResult()); }

        public CustomProcessingMeterResult AsCustomProcessingMeterResult() { return new CustomProcessingMeterResult(Instance.AsCustomProcessingMeterResult()); }

        public CustomProcessingTabularResult AsCustomProcessingTabularResult() { return new CustomProcessingTabularResult(Instance.AsCustomProcessingTabularResult()); }

        public TabularResult AsTabularResult() { return new TabularResult(Instance.AsTabularResult()); }

        public EqXyResult AsEqXyResult() { return new EqXyResult(Instance.AsEqXyResult()); }

        public TedsTabularResult AsTedsTabularResult() { return new TedsTabularResult(Instance.AsTedsTabularResult()); }

        public DifferenceFrequencyDistortionXyGraph AsDifferenceFrequencyDistortionXyGraph() { return new DifferenceFrequencyDistortionXyGraph(Instance.AsDifferenceFrequencyDistortionXyGraph()); }

        public LinearityXYGraph AsLinearityXyGraph() { return new LinearityXYGraph(Instance.AsLinearityXyGraph()); }

        public WaveformDataGraph AsWaveformDataGraph() { return new WaveformDataGraph(Instance.AsWaveformDataGraph()); }

        public NormalizedDistortionRatioXYGraph AsNormalizedDistortionRatioXYGraph() { return new NormalizedDistortionRatioXYGraph(Instance.AsNormalizedDistortionRatioXYGraph()); }

        public XYDistortionGraph AsXYDistortionGraph() { return new XYDistortionGraph(Instance.AsXYDistortionGraph()); }
    }
}
