/*
 * Builds the result object for a result kind by matching the kind's runtime type in one switch,
 * first XY and data graphs, then meters. The first matching case wins, so a kind must come before
 * any kind it derives from; the compiler rejects a type case that an earlier case already covers.
 * Three kinds pick a level-and-distortion variant when their ResultType is LevelAndDistortion, and
 * data result kinds split on their axis and type. Unit references go only to the results whose
 * constructors take them.
 */
using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Measurements;

namespace DalleVex.FenmeVio.UserModel.Results
{
    public abstract partial class ResultBase
    {
        /// <summary>
        /// The result for a result kind of a measurement: the result class of the kind's class (the
        /// most derived kinds first). A measurement whose results need more of its context makes
        /// those itself (<see cref="Measurements.BaseMeasurement.CreateResult"/>) and hands the rest here.
        /// </summary>
        public static ResultBase Create(ResultKindBase resultKind, ResultParameters resultParams)
        {
            // Setup may be null. In that case unitRefs is null, and the four results that take it
            // receive null.
            var unitRefs = resultParams.Setup?.UnitReferences;
            // A null resultKind matches no type pattern, so it falls through to the default case
            // and throws.
            switch (resultKind)
            {
                // XY results
                case SoneTracRubAndBuzzResultKind k: return new SoneTracRubAndBuzzResult(resultParams, k);
                case SoneTracResultKind k: return new SoneTracResidualResult(resultParams, k);
                case RubAndBuzzResultKind k: return new RubAndBuzzResult(resultParams, k);
                case HohdRatioXyResultKind k: return new HohdRatioXyResult(resultParams, k);
                case ThdXyResultKind k: return new ThdXyResult(resultParams, k);
                case SensitivityXyResultKind k: return new SensitivityXyResult(resultParams, k);
                case LevelAndDistortionResultKind k: return new LevelAndDistortionResult(resultParams, k);
                // Compare results from a level-and-distortion measurement get
                // CompareLevelAndDistortionResult; every other result type gets CompareResult. The
                // ResultBase cast gives both branches of the conditional a common type, as the
                // compiler requires.
                case CompareResultKind k:
                    return k.ResultType.Equals(MeasurementResultType.LevelAndDistortion)
                        ? (ResultBase)new CompareLevelAndDistortionResult(resultParams, k)
                        : new CompareResult(resultParams, k);
                case CrossTalkOneKind k: return new CrosstalkOneResult(resultParams, k);
                case CrosstalkAcquiredWaveformKind k: return new CrossTalkTimeDomainMeasurementResult(resultParams, k);
                case CustomProcessingDataTableResultKind k: return new CustomProcessingTabularResult(resultParams, k);
                case CustomProcessingXyResultKind k: return new CustomProcessingXyResult(resultParams, k);
                case CustomXYResultKind k: return new CustomXYResult(resultParams, k);
                case DifferenceFrequencyDistortionXyResultKind k: return new DifferenceFrequencyDistortionXyResult(resultParams, k);
                case DistortionProductResultKind k: return new HarmonicLevelRatioResult(resultParams, k);
                case EqResultKind k: return new EqXyResult(resultParams, k);
                case ImpedanceResultKind k: return new ImpedanceResult(resultParams, k);
                case NormalizedResultKind k: return new NormalizedResult(resultParams, k, unitRefs);
                case OffsetResultKind k: return new OffsetResult(resultParams, k, unitRefs);
                case SpecifyDataPointsResultKind k: return new SpecifyDataPointsResult(resultParams, k);
                case PhaseResultKind k: return new PhaseResult(resultParams, k);
                case RelativeLevelResultKind k: return new RelativeLevelResult(resultParams, k);
                case LinearityResultKind k: return new LinearityResult(resultParams, k);
                case PesqAcquiredWaveformResultKind k: return new PesqAcquiredWaveformResult(resultParams, k);
                case PolqaAcquiredWaveformResultKind k: return new PolqaAcquiredWaveformResult(resultParams, k);
                case PesqAverageResultKind k: return new PesqAverageXYResult(resultParams, k);
                case PolqaAverageResultKind k: return new PolqaAverageXYResult(resultParams, k);
                // Makes the same LevelAndDistortion split as the compare case, for statistical XY
                // results.
                case XYStatisticalResultKind k:
                    return k.ResultType.Equals(MeasurementResultType.LevelAndDistortion)
                        ? (ResultBase)new XYStatisticalLevelAndDistortionResult(resultParams, k)
                        : new XYStatisticalResult(resultParams, k);
                // TedsTabularResult takes the kind first and the parameters second, the reverse of
                // the other constructors here.
                case TedsResultKind k: return new TedsTabularResult(k, resultParams);
                case ThieleSmallResultKind k: return new ThieleSmallResult(resultParams, k);
                case MetadataResultKind k: return new MetadataResult(resultParams, k);
                // Time-domain data, meaning an instantaneous-level data axis or an
                // impulse-response result type, goes to TimeDomainMeasurementResult. The unguarded
                // case below takes every other DataResultConfigKind, so this guarded case must
                // stay above it.
                case DataResultConfigKind k when k.ResultType.DataAxis == AxisDataType.InstantaneousLevel || k.ResultType.Equals(MeasurementResultType.ImpulseResponse): return new TimeDomainMeasurementResult(resultParams, k);
                case DataResultConfigKind k: return new AppendedGraphResult(resultParams, k);
                case DistortionResultKind k: return new HarmonicResult(resultParams, k);

                // meters
                case CustomProcessingDerivedMeterResultKind k: return new CustomProcessingMeterDerivedResult(resultParams, k);
                case DataDistributionResultKind k: return new DataDistributionResult(resultParams, k);
                case MeterCompareKind k: return new MeterCompareResult(resultParams, k, unitRefs);
                case MeterOffsetKind k: return new MeterOffsetResult(resultParams, k, unitRefs);
                // Statistics from a level-and-distortion measurement get their own meter result;
                // every other result type gets MeterStatisticalResult.
                case MeterStatisticalKind k:
                    return k.ResultType.Equals(MeasurementResultType.LevelAndDistortion)
                        ? (ResultBase)new MeterStatisticsFromLevelAndDistortionResult(resultParams, k)
                        : new MeterStatisticalResult(resultParams, k);
                case CustomMeterKind k: return new CustomMeterResult(resultParams, k);
                case CustomProcessingMeterResultKind k: return new CustomProcessingMeterResult(resultParams, k);
                case DeviationMeterKind k: return new DeviationResult(resultParams, k);
                case DiscreteDistortionProductMeterKind k: return new DiscreteDistortionProductMeterResult(resultParams, k);
                case PesqMeterKind k: return new PesqMeterResult(resultParams, k);
                case PolqaMeterKind k: return new PolqaMeterResult(resultParams, k);
                case SensitivityMeterResultKind k: return new SensitivityMeterResult(resultParams, k);
                // Takes any MeterKind that no earlier case matched. A meter kind with its own
                // result class must be placed above this case if it derives from MeterKind, or the
                // compiler reports that case as already handled.
                case MeterKind k: return new MeterResult(resultParams, k);

                default:
                    // Reached for null and for any kind no case matches. For null, string
                    // concatenation treats the missing name as empty, so the message has no type
                    // name.
                    throw new ArgumentException("No result is made for a " + resultKind?.GetType().Name + ".", nameof(resultKind));
            }
        }
    }
}
