/*
 * Lets API callers test a result's runtime type against each graph and result interface, and
 * narrow it to that interface, without writing the casts themselves. Each Is property applies an
 * `is` test to the current instance. Each As method applies an `as` cast and, when the cast yields
 * null, throws the exception that ApiExtensions.MakeException builds from APError.WrongGraphType.
 * The instance is never null, so a true Is property means the matching As call succeeds, and false
 * means it throws. No state is kept; every call tests the object's class again, and that class
 * never changes, so the answers stay the same for the life of the object.
 */
using DalleVex.API;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// What kind of graph a result is, for callers of the program's API: each IsX tells whether the
    /// result's class is of that kind of graph, each AsX hands the result on as it (and refuses
    /// with WrongGraphType where it is not).
    /// </summary>
    public abstract partial class ResultBase
    {
        /// <summary>
        /// The `is` test looks at the runtime class, so any subclass of ResultBase that implements
        /// IBitsGraph, directly or through a base class, answers true. Every Is property below
        /// follows the same rule.
        /// </summary>
        public bool IsBitsGraph => this is IBitsGraph;
        /// <summary>
        /// The `as` cast gives null only when the class lacks the interface, and the throw
        /// expression on the right of ?? takes the place of that null. So no As method ever returns
        /// null: it returns the same object typed as the interface, or it throws.
        /// </summary>
        public IBitsGraph AsBitsGraph() => this as IBitsGraph ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsMetadataGraph => this is IMetadataGraph;
        public IMetadataGraph AsMetadataGraph() => this as IMetadataGraph ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        /// <summary>
        /// The checks are independent of each other, so a class that implements several of these
        /// interfaces answers true to each of the matching Is properties at once.
        /// </summary>
        public bool IsVerticalBarGraph => this is IVerticalBarGraph;
        public IVerticalBarGraph AsVerticalBarGraph() => this as IVerticalBarGraph ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsXYGraph => this is IXYGraph;
        public IXYGraph AsXYGraph() => this as IXYGraph ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        /// <summary>
        /// Offset, statistics, normalize, smoothing and compare results are tested in the same way
        /// as the graphs above, and a failed As call still reports WrongGraphType, not a
        /// result-specific error.
        /// </summary>
        public bool IsOffsetMeterResult => this is IOffsetMeterResult;
        public IOffsetMeterResult AsOffsetMeterResult() => this as IOffsetMeterResult ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsOffsetXYResult => this is IOffsetXYResult;
        public IOffsetXYResult AsOffsetXYResult() => this as IOffsetXYResult ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsStatisticsMeterFromMeterResult => this is IStatisticsMeterFromMeterResult;
        public IStatisticsMeterFromMeterResult AsStatisticsMeterFromMeterResult() => this as IStatisticsMeterFromMeterResult ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsStatisticsMeterFromXYResult => this is IStatisticsMeterFromXYResult;
        public IStatisticsMeterFromXYResult AsStatisticsMeterFromXYResult() => this as IStatisticsMeterFromXYResult ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsStatisticsMeterFromLevelAndDistortionResult => this is IStatisticsMeterFromLevelAndDistortionResult;
        public IStatisticsMeterFromLevelAndDistortionResult AsStatisticsMeterFromLevelAndDistortionResult() => this as IStatisticsMeterFromLevelAndDistortionResult ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        /// <summary>
        /// Because each pair tests only its own interface, testing IsNormalizeInvertResult tells
        /// nothing about IsXYGraph; a caller that needs both checks both.
        /// </summary>
        public bool IsNormalizeInvertResult => this is INormalizeInvertResult;
        public INormalizeInvertResult AsNormalizeInvertResult() => this as INormalizeInvertResult ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsSpecifyDataPointsResult => this is ISpecifyDataPointsResult;
        public ISpecifyDataPointsResult AsSpecifyDataPointsResult() => this as ISpecifyDataPointsResult ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsSpecifySingleDataPointResult => this is ISpecifySingleDataPointResult;
        public ISpecifySingleDataPointResult AsSpecifySingleDataPointResult() => this as ISpecifySingleDataPointResult ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsSpecifySingleDataPointFromLevelAndDistortionResult => this is ISpecifySingleDataPointFromLevelAndDistortionResult;
        public ISpecifySingleDataPointFromLevelAndDistortionResult AsSpecifySingleDataPointFromLevelAndDistortionResult() => this as ISpecifySingleDataPointFromLevelAndDistortionResult ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsSmoothResult => this is ISmoothResult;
        public ISmoothResult AsSmoothResult() => this as ISmoothResult ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsTimeDomainSmoothResult => this is ITimeDomainSmoothResult;
        public ITimeDomainSmoothResult AsTimeDomainSmoothResult() => this as ITimeDomainSmoothResult ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        /// <summary>
        /// The meter and XY variants of compare, sensitivity and statistics results are separate
        /// interfaces, so code that handles both kinds must test each kind on its own.
        /// </summary>
        public bool IsCompareMeterResult => this is ICompareMeterResult;
        public ICompareMeterResult AsCompareMeterResult() => this as ICompareMeterResult ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsCompareXYResult => this is ICompareXYResult;
        public ICompareXYResult AsCompareXYResult() => this as ICompareXYResult ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsSensitivityXYResult => this is ISensitivityXYResult;
        public ISensitivityXYResult AsSensitivityXYResult() => this as ISensitivityXYResult ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsSensitivityMeterResult => this is ISensitivityMeterResult;
        public ISensitivityMeterResult AsSensitivityMeterResult() => this as ISensitivityMeterResult ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        /// <summary>
        /// These member names copy the interface names letter for letter, including the AnsiS322
        /// and Xy spellings, so searching for the interface name finds its Is and As pair.
        /// </summary>
        public bool IsAnsiS322FitLimitsToDataXyResult => this is IAnsiS322FitLimitsToDataXyResult;
        public IAnsiS322FitLimitsToDataXyResult AsAnsiS322FitLimitsToDataXyResult() => this as IAnsiS322FitLimitsToDataXyResult ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsCompareLevelAndDistortionResult => this is ICompareLevelAndDistortionResult;
        public ICompareLevelAndDistortionResult AsCompareLevelAndDistortionResult() => this as ICompareLevelAndDistortionResult ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsStatisticsXYResult => this is IStatisticsXYResult;
        public IStatisticsXYResult AsStatisticsXYResult() => this as IStatisticsXYResult ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsStatisticsXYLevelAndDistortionResult => this is IStatisticsXYLevelAndDistortionResult;
        public IStatisticsXYLevelAndDistortionResult AsStatisticsXYLevelAndDistortionResult() => this as IStatisticsXYLevelAndDistortionResult ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        /// <summary>
        /// Meter-style graphs such as harmonic sum and tone meters follow the same cast-or-throw
        /// rule; calling As on the wrong kind throws instead of giving an empty graph.
        /// </summary>
        public bool IsHarmonicSumMeter => this is IHarmonicSumMeter;
        public IHarmonicSumMeter AsHarmonicSumMeter() => this as IHarmonicSumMeter ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsToneMeterGraph => this is IToneMeterGraph;
        public IToneMeterGraph AsToneMeterGraph() => this as IToneMeterGraph ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsToneCrosstalkMeterGraph => this is IToneCrosstalkMeterGraph;
        public IToneCrosstalkMeterGraph AsToneCrosstalkMeterGraph() => this as IToneCrosstalkMeterGraph ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsRatioToneMeterGraph => this is IRatioToneMeterGraph;
        public IRatioToneMeterGraph AsRatioToneMeterGraph() => this as IRatioToneMeterGraph ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        /// <summary>
        /// The pairs are members of ResultBase itself, so every result type gets all of them,
        /// whichever interfaces that type actually implements.
        /// </summary>
        public bool IsDataDistributionResult => this is IDataDistributionResult;
        public IDataDistributionResult AsDataDistributionResult() => this as IDataDistributionResult ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsHarmonicXYGraph => this is IHarmonicXYGraph;
        public IHarmonicXYGraph AsHarmonicXYGraph() => this as IHarmonicXYGraph ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsCompareEncodedBitstreamResult => this is ICompareEncodedBitstreamResult;
        public ICompareEncodedBitstreamResult AsCompareEncodedBitstreamResult() => this as ICompareEncodedBitstreamResult ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsCustomMeterGraph => this is ICustomMeterGraph;
        public ICustomMeterGraph AsCustomMeterGraph() => this as ICustomMeterGraph ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsCustomXYGraph => this is ICustomXYGraph;
        public ICustomXYGraph AsCustomXYGraph() => this as ICustomXYGraph ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        /// <summary>
        /// The custom processing interfaces for XY, meter and tabular output are tested separately
        /// from ICustomXYGraph and ICustomMeterGraph above.
        /// </summary>
        public bool IsCustomProcessingXyResult => this is ICustomProcessingXyResult;
        public ICustomProcessingXyResult AsCustomProcessingXyResult() => this as ICustomProcessingXyResult ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsCustomProcessingMeterResult => this is ICustomProcessingMeterResult;
        public ICustomProcessingMeterResult AsCustomProcessingMeterResult() => this as ICustomProcessingMeterResult ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsCustomProcessingTabularResult => this is ICustomProcessingTabularResult;
        public ICustomProcessingTabularResult AsCustomProcessingTabularResult() => this as ICustomProcessingTabularResult ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        /// <summary>
        /// A class implementing ICustomProcessingTabularResult answers true here only if it also
        /// implements ITabularResult, because the test names ITabularResult alone.
        /// </summary>
        public bool IsTabularResult => this is ITabularResult;
        public ITabularResult AsTabularResult() => this as ITabularResult ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsEqXyResult => this is IEqXyResult;
        public IEqXyResult AsEqXyResult() => this as IEqXyResult ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsTedsTabularResult => this is ITedsTabularResult;
        public ITedsTabularResult AsTedsTabularResult() => this as ITedsTabularResult ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsDifferenceFrequencyDistortionXyGraph => this is IDifferenceFrequencyDistortionXyGraph;
        public IDifferenceFrequencyDistortionXyGraph AsDifferenceFrequencyDistortionXyGraph() => this as IDifferenceFrequencyDistortionXyGraph ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        /// <summary>
        /// Here the member name spells Xy while the interface is ILinearityXYGraph; callers must
        /// use the member name as written.
        /// </summary>
        public bool IsLinearityXyGraph => this is ILinearityXYGraph;
        public ILinearityXYGraph AsLinearityXyGraph() => this as ILinearityXYGraph ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsWaveformDataGraph => this is IWaveformDataGraph;
        public IWaveformDataGraph AsWaveformDataGraph() => this as IWaveformDataGraph ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        public bool IsNormalizedDistortionRatioXYGraph => this is INormalizedDistortionRatioXYGraph;
        public INormalizedDistortionRatioXYGraph AsNormalizedDistortionRatioXYGraph() => this as INormalizedDistortionRatioXYGraph ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        /// <summary>
        /// A caller that is unsure of the kind should read the Is property first and call As only
        /// when it is true; this avoids the WrongGraphType exception on an expected mismatch.
        /// </summary>
        public bool IsXYDistortionGraph => this is IXYDistortionGraph;
        public IXYDistortionGraph AsXYDistortionGraph() => this as IXYDistortionGraph ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
        /// <summary>
        /// This method has no Is property beside it, so a caller that wants to test without risking
        /// the exception writes `result is IMeterGraph` directly; a failed call throws with the
        /// same error code.
        /// </summary>
        public IMeterGraph AsMeterGraph() => this as IMeterGraph ?? throw ApiExtensions.MakeException(APError.WrongGraphType);
    }
}
