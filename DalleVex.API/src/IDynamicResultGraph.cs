/*
 * Type-inspection surface for a result graph: besides input, result type and a source flag, it
 * pairs each IsX flag with an AsX method that returns the same result as a more specific
 * interface. The pairs cover meter, XY, bar, bits, metadata and tabular graphs as well as the
 * derived result kinds, so code that handles one kind checks the matching flag and then calls its
 * As method.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IDynamicResultGraph 
	{
		/// <summary>
		/// The instrument input selection this result belongs to.
		/// </summary>
		TelviRixInputSelection Input { get; }

		/// <summary>
		/// The kind of measurement result, as a MeasurementResultType value.
		/// </summary>
		MeasurementResultType ResultType { get; }

		/// <summary>
		/// Source flag, read-only; IsDerived below covers results built from another result.
		/// </summary>
		bool IsSource { get; }

		/// <summary> A derived result is one that was generated (via IGraph.AddDerivedResult) from another result. </summary>
		bool IsDerived { get; }

		/// <summary> Is this a bits graph? </summary>
		bool IsBitsGraph { get; }
		/// <summary> Cast this to a bits graph. </summary>
		IBitsGraph AsBitsGraph ();

		/// <summary> Is this a metadata graph? </summary>
		bool IsMetadataGraph { get; }
		/// <summary> Cast this to a metadata graph. </summary>
		IMetadataGraph AsMetadataGraph ();

		/// <summary> Is this a meter graph? </summary>
		bool IsMeterGraph { get; }
		/// <summary> Cast this to a meter graph. </summary>
		IMeterGraph AsMeterGraph ();

		/// <summary> Is this a vertical bar graph? </summary>
		bool IsVerticalBarGraph { get; }
		/// <summary> Cast this to a vertical bar graph. </summary>
		IVerticalBarGraph AsVerticalBarGraph ();

		/// <summary> Is this an XY graph? </summary>
		bool IsXYGraph { get; }
		/// <summary> Cast this to an XY graph. </summary>
		IXYGraph AsXYGraph ();

		/// <summary>
		/// Offset results come in meter and XY forms, each with its own flag and cast.
		/// </summary>
		bool IsOffsetMeterResult { get; }
		IOffsetMeterResult AsOffsetMeterResult ();

		bool IsOffsetXYResult { get; }
		IOffsetXYResult AsOffsetXYResult ();

		/// <summary>
		/// Statistics meters come from meter, XY or level-and-distortion sources, and each is a
		/// separate kind.
		/// </summary>
		bool IsStatisticsMeterFromMeterResult { get; }
		IStatisticsMeterFromMeterResult AsStatisticsMeterFromMeterResult ();

		bool IsStatisticsMeterFromXYResult { get; }
		IStatisticsMeterFromXYResult AsStatisticsMeterFromXYResult ();

		bool IsStatisticsMeterFromLevelAndDistortionResult { get; }
		IStatisticsMeterFromLevelAndDistortionResult AsStatisticsMeterFromLevelAndDistortionResult ();

		/// <summary>
		/// Normalize and invert result.
		/// </summary>
		bool IsNormalizeInvertResult { get; }
		INormalizeInvertResult AsNormalizeInvertResult ();

		/// <summary>
		/// Data-point results: several points, one point, and one point taken from
		/// level-and-distortion data.
		/// </summary>
		bool IsSpecifyDataPointsResult { get; }
		ISpecifyDataPointsResult AsSpecifyDataPointsResult ();

		bool IsSpecifySingleDataPointResult { get; }
		ISpecifySingleDataPointResult AsSpecifySingleDataPointResult ();

		bool IsSpecifySingleDataPointFromLevelAndDistortionResult { get; }
		ISpecifySingleDataPointFromLevelAndDistortionResult AsSpecifySingleDataPointFromLevelAndDistortionResult ();

		/// <summary>
		/// Smooth and TimeDomainSmooth are separate kinds, each with its own cast.
		/// </summary>
		bool IsSmoothResult { get; }
		ISmoothResult AsSmoothResult ();

		bool IsTimeDomainSmoothResult { get; }
		ITimeDomainSmoothResult AsTimeDomainSmoothResult ();

		/// <summary>
		/// Compare results for meter and XY sources; the level-and-distortion compare comes a few
		/// pairs later.
		/// </summary>
		bool IsCompareMeterResult { get; }
		ICompareMeterResult AsCompareMeterResult ();

		bool IsCompareXYResult { get; }
		ICompareXYResult AsCompareXYResult ();

		/// <summary>
		/// Sensitivity results in XY and meter forms.
		/// </summary>
		bool IsSensitivityXYResult  { get; }
		ISensitivityXYResult AsSensitivityXYResult ();

		bool IsSensitivityMeterResult  { get; }
		ISensitivityMeterResult AsSensitivityMeterResult ();

		/// <summary>
		/// Fit-limits-to-data result, offered only in XY form.
		/// </summary>
		bool IsAnsiS322FitLimitsToDataXyResult  { get; }
		IAnsiS322FitLimitsToDataXyResult AsAnsiS322FitLimitsToDataXyResult ();

		bool IsCompareLevelAndDistortionResult { get; }
		ICompareLevelAndDistortionResult AsCompareLevelAndDistortionResult ();

		/// <summary>
		/// XY statistics, with a separate kind for level-and-distortion data.
		/// </summary>
		bool IsStatisticsXYResult { get; }
		IStatisticsXYResult AsStatisticsXYResult ();

		bool IsStatisticsXYLevelAndDistortionResult { get; }
		IStatisticsXYLevelAndDistortionResult AsStatisticsXYLevelAndDistortionResult ();

		/// <summary>
		/// Meter kinds built on harmonics and tones, including crosstalk and ratio tone meters.
		/// </summary>
		bool IsHarmonicSumMeter { get; }
		IHarmonicSumMeter AsHarmonicSumMeter ();

		bool IsToneMeterGraph { get; }
		IToneMeterGraph AsToneMeterGraph ();

		bool IsToneCrosstalkMeterGraph { get; }
		IToneCrosstalkMeterGraph AsToneCrosstalkMeterGraph ();

		bool IsRatioToneMeterGraph { get; }
		IRatioToneMeterGraph AsRatioToneMeterGraph ();

		bool IsDataDistributionResult { get; }
		IDataDistributionResult AsDataDistributionResult ();

		bool IsHarmonicXYGraph { get; }
		IHarmonicXYGraph AsHarmonicXYGraph ();

		/// <summary>
		/// Compare result for encoded bitstreams.
		/// </summary>
		bool IsCompareEncodedBitstreamResult { get; }
		ICompareEncodedBitstreamResult AsCompareEncodedBitstreamResult ();

		/// <summary>
		/// Custom graphs in meter and XY forms, then custom processing results in XY, meter and
		/// tabular forms.
		/// </summary>
		bool IsCustomMeterGraph { get; }
		ICustomMeterGraph AsCustomMeterGraph ();

		bool IsCustomXYGraph { get; }
		ICustomXYGraph AsCustomXYGraph ();

		bool IsCustomProcessingXyResult { get; }
		ICustomProcessingXyResult AsCustomProcessingXyResult ();

		bool IsCustomProcessingMeterResult { get; }
		ICustomProcessingMeterResult AsCustomProcessingMeterResult ();

		bool IsCustomProcessingTabularResult { get; }
		ICustomProcessingTabularResult AsCustomProcessingTabularResult ();

		/// <summary>
		/// Tabular results: a general tabular kind, the EQ XY result, and the TEDS tabular kind.
		/// </summary>
		bool IsTabularResult { get; }
		ITabularResult AsTabularResult ();

		bool IsEqXyResult { get; }
		IEqXyResult AsEqXyResult ();

		bool IsTedsTabularResult { get; }
		ITedsTabularResult AsTedsTabularResult ();

		/// <summary>
		/// Further graph kinds; AsLinearityXyGraph returns ILinearityXYGraph, whose casing differs
		/// from the flag's name.
		/// </summary>
		bool IsDifferenceFrequencyDistortionXyGraph { get; }
		IDifferenceFrequencyDistortionXyGraph AsDifferenceFrequencyDistortionXyGraph ();

		bool IsLinearityXyGraph { get; }
		ILinearityXYGraph AsLinearityXyGraph ();

		bool IsWaveformDataGraph { get; }
		IWaveformDataGraph AsWaveformDataGraph ();

		bool IsNormalizedDistortionRatioXYGraph { get; }
		INormalizedDistortionRatioXYGraph AsNormalizedDistortionRatioXYGraph ();

		bool IsXYDistortionGraph { get; }
		IXYDistortionGraph AsXYDistortionGraph ();

	}
}
