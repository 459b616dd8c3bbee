/*
 * Stands in as an IDynamicResultGraph that holds no measurement data: every type-test property
 * reports false, ResultType is None, Input is a default value, and every As… conversion throws an
 * exception built from APError.WrongGraphType. Code that receives this object can treat it like
 * any other graph, provided it checks the matching Is… flag before calling the As… method;
 * skipping that check ends in an exception rather than a null. No field or state is kept, so an
 * instance behaves the same on every call.
 */
using System;
using DalleVex.API;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// Deriving from MarshalByRefObject means that when an instance is passed across an
    /// application-domain boundary the caller works through a proxy to this object instead of a
    /// serialized copy. Because IDynamicResultGraph is implemented directly, any member added to
    /// that interface must also be added here or the class will not compile.
    /// </summary>
    class EmptyResult : MarshalByRefObject, IDynamicResultGraph
    {
        /// <summary>
        /// Returns the default of TelviRixInputSelection, which is null if that type is a reference
        /// type and the zero value if it is a struct, so callers must not assume a usable input.
        /// </summary>
        public TelviRixInputSelection Input => default(TelviRixInputSelection);

        /// <summary>
        /// None is returned here instead of a measurement type; callers that switch on ResultType
        /// need a case for it.
        /// </summary>
        public MeasurementResultType ResultType => MeasurementResultType.None;

        /// <summary>
        /// Source and derived are both false together, so code that tests one flag and assumes the
        /// other in its else branch will misclassify this object.
        /// </summary>
        public bool IsSource => false;

        public bool IsDerived => false;

        /// <summary>
        /// From here on the members come in pairs, an Is… flag followed by its As… conversion; each
        /// flag is false so that a caller guarding the conversion with it never reaches the throw.
        /// </summary>
        public bool IsBitsGraph => false;

        /// <summary>
        /// The throw expression requires ApiExtensions.MakeException to return an Exception; a new
        /// one is built and thrown on each call with APError.WrongGraphType, so a caller that
        /// converts without checking IsBitsGraph gets that error instead of a null reference.
        /// </summary>
        public IBitsGraph AsBitsGraph() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsMetadataGraph => false;

        public IMetadataGraph AsMetadataGraph() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsMeterGraph => false;

        public IMeterGraph AsMeterGraph() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsVerticalBarGraph => false;

        public IVerticalBarGraph AsVerticalBarGraph() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsXYGraph => false;

        public IXYGraph AsXYGraph() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        /// <summary>
        /// The offset, statistics, normalize, specify and smooth results below follow the same
        /// pairing with no special case, so this object cannot be converted to any of those
        /// processed result types.
        /// </summary>
        public bool IsOffsetMeterResult => false;

        public IOffsetMeterResult AsOffsetMeterResult() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsOffsetXYResult => false;

        public IOffsetXYResult AsOffsetXYResult() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsStatisticsMeterFromMeterResult => false;

        public IStatisticsMeterFromMeterResult AsStatisticsMeterFromMeterResult() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsStatisticsMeterFromXYResult => false;

        public IStatisticsMeterFromXYResult AsStatisticsMeterFromXYResult() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsStatisticsMeterFromLevelAndDistortionResult => false;

        public IStatisticsMeterFromLevelAndDistortionResult AsStatisticsMeterFromLevelAndDistortionResult() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsNormalizeInvertResult => false;

        public INormalizeInvertResult AsNormalizeInvertResult() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsSpecifyDataPointsResult => false;

        public ISpecifyDataPointsResult AsSpecifyDataPointsResult() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsSpecifySingleDataPointResult => false;

        public ISpecifySingleDataPointResult AsSpecifySingleDataPointResult() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsSpecifySingleDataPointFromLevelAndDistortionResult => false;

        public ISpecifySingleDataPointFromLevelAndDistortionResult AsSpecifySingleDataPointFromLevelAndDistortionResult() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsSmoothResult => false;

        public ISmoothResult AsSmoothResult() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsTimeDomainSmoothResult => false;

        public ITimeDomainSmoothResult AsTimeDomainSmoothResult() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsCompareMeterResult => false;

        public ICompareMeterResult AsCompareMeterResult() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsCompareXYResult => false;

        public ICompareXYResult AsCompareXYResult() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsSensitivityXYResult => false;

        public ISensitivityXYResult AsSensitivityXYResult() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsSensitivityMeterResult => false;

        public ISensitivityMeterResult AsSensitivityMeterResult() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsAnsiS322FitLimitsToDataXyResult => false;

        public IAnsiS322FitLimitsToDataXyResult AsAnsiS322FitLimitsToDataXyResult() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsCompareLevelAndDistortionResult => false;

        public ICompareLevelAndDistortionResult AsCompareLevelAndDistortionResult() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsStatisticsXYResult => false;

        public IStatisticsXYResult AsStatisticsXYResult() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsStatisticsXYLevelAndDistortionResult => false;

        public IStatisticsXYLevelAndDistortionResult AsStatisticsXYLevelAndDistortionResult() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsHarmonicSumMeter => false;

        public IHarmonicSumMeter AsHarmonicSumMeter() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsToneMeterGraph => false;

        public IToneMeterGraph AsToneMeterGraph() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsToneCrosstalkMeterGraph => false;

        public IToneCrosstalkMeterGraph AsToneCrosstalkMeterGraph() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsRatioToneMeterGraph => false;

        public IRatioToneMeterGraph AsRatioToneMeterGraph() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsDataDistributionResult => false;

        public IDataDistributionResult AsDataDistributionResult() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsHarmonicXYGraph => false;

        public IHarmonicXYGraph AsHarmonicXYGraph() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        /// <summary>
        /// Bitstream comparison is refused like the rest; no As… method returns this object or any
        /// other value, so no conversion through these methods can succeed.
        /// </summary>
        public bool IsCompareEncodedBitstreamResult => false;

        public ICompareEncodedBitstreamResult AsCompareEncodedBitstreamResult() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsCustomMeterGraph => false;

        public ICustomMeterGraph AsCustomMeterGraph() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsCustomXYGraph => false;

        public ICustomXYGraph AsCustomXYGraph() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsCustomProcessingXyResult => false;

        public ICustomProcessingXyResult AsCustomProcessingXyResult() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsCustomProcessingMeterResult => false;

        public ICustomProcessingMeterResult AsCustomProcessingMeterResult() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        /// <summary>
        /// Tabular results, custom or not, also fail with WrongGraphType, so code that reads rows
        /// from a result must test the matching flag first.
        /// </summary>
        public bool IsCustomProcessingTabularResult => false;

        public ICustomProcessingTabularResult AsCustomProcessingTabularResult() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsTabularResult => false;

        public ITabularResult AsTabularResult() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsEqXyResult => false;

        public IEqXyResult AsEqXyResult() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsTedsTabularResult => false;

        public ITedsTabularResult AsTedsTabularResult() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsDifferenceFrequencyDistortionXyGraph => false;

        public IDifferenceFrequencyDistortionXyGraph AsDifferenceFrequencyDistortionXyGraph() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsWaveformDataGraph => false;

        public IWaveformDataGraph AsWaveformDataGraph() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsNormalizedDistortionRatioXYGraph => false;

        public INormalizedDistortionRatioXYGraph AsNormalizedDistortionRatioXYGraph() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        public bool IsXYDistortionGraph => false;

        public IXYDistortionGraph AsXYDistortionGraph() => throw ApiExtensions.MakeException(APError.WrongGraphType);

        /// <summary>
        /// The last pair, like every other, returns false and throws; the method is spelled
        /// AsLinearityXyGraph while returning ILinearityXYGraph, and that casing must match the
        /// interface member exactly for the class to compile.
        /// </summary>
        public bool IsLinearityXyGraph => false;

        public ILinearityXYGraph AsLinearityXyGraph() => throw ApiExtensions.MakeException(APError.WrongGraphType);
    }
}
