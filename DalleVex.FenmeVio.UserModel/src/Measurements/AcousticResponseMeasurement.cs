/*
 * Exposes an acoustic-response chirp measurement as typed graph views: each interface property
 * looks its result up in ResultCollection by MeasurementResultType and casts it to the graph
 * interface the caller expects. When results are built, CreateResult first asks
 * CreateWindowedResult, which turns the chirp settings' time-window and taper values into the
 * windowed impulse response and energy-time curve, and the octave smoothing into the deviation
 * meter. Only when that returns null does the base factory build the result. CreateWindowedResult
 * is static and takes the settings as a parameter, so other code can build the same windowed
 * results from its own chirp settings.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModel.Results;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class AcousticResponseMeasurement : BaseChirpMeasurement, IAcousticResponseMeasurement
    {
        internal AcousticResponseMeasurement(ChirpBaseMeasurementKind context)
            : base(context)
        {
        }

        /// <summary>
        /// Factory form for callers that pass untyped arguments; only args[0] is read, and it must
        /// be a ChirpBaseMeasurementKind, otherwise the cast throws, and an empty array throws an
        /// index exception.
        /// </summary>
        public static AcousticResponseMeasurement Create(params object[] args) => new AcousticResponseMeasurement((ChirpBaseMeasurementKind)args[0]);

        /// <summary>
        /// The impulse response and energy-time curve are gated with the time window of the chirp's
        /// settings, the deviation meter smoothed as they set; every other type falls through to the
        /// base factory.
        /// </summary>
        internal override ResultBase CreateResult(ResultKindBase resultKind, ResultParameters resultParams)
        {
            // The ?? is the handoff: the windowed factory claims its three result types and
            // returns null for the rest, so every other type is built by the base. The cast of
            // ContextRecord throws if the record is not a ChirpBaseMeasurementKind.
            return CreateWindowedResult(((ChirpBaseMeasurementKind)ContextRecord).Settings, resultKind, resultParams)
                ?? base.CreateResult(resultKind, resultParams);
        }

        /// <summary>
        /// The results an acoustic response (this measurement, or the bench mode's) makes of its chirp
        /// settings <paramref name="c"/>: the impulse response and the energy-time curve with their time
        /// window, the deviation meter with its octave smoothing; null for any other result.
        /// </summary>
        internal static ResultBase CreateWindowedResult(ChirpBaseSettingsKind c, ResultKindBase resultKind, ResultParameters resultParams)
        {
            // Both time-domain results get the same ten window and taper arguments in the same
            // order, so both graphs are gated by one window. The resultKind casts to
            // DataResultConfigKind or DeviationMeterKind throw if a kind of another class carries
            // a matching ResultType.
            if (resultKind.ResultType.Equals(MeasurementResultType.ImpulseResponseWithWindow))
                return new ImpulseResponseWithWindowResult(resultParams, (DataResultConfigKind)resultKind,
                    c.TaperType, c.TimeWindowStart, c.StartTaperWidth, c.TimeWindowEnd, c.EndTaperWidth, c.TimeWindowType, c.TimeWindowAutoStart,
                    c.TaperActive, c.StartTimeActive, c.TimeWindowActive);
            if (resultKind.ResultType.Equals(MeasurementResultType.EnergyTimeCurve))
                return new TimeDomainGatedLinearResult(resultParams, (DataResultConfigKind)resultKind,
                    c.TaperType, c.TimeWindowStart, c.StartTaperWidth, c.TimeWindowEnd, c.EndTaperWidth, c.TimeWindowType, c.TimeWindowAutoStart,
                    c.TaperActive, c.StartTimeActive, c.TimeWindowActive);
            if (resultKind.ResultType.Equals(MeasurementResultType.DeviationMeter))
                return new SmoothedDeviationResult(resultParams, (DeviationMeterKind)resultKind, c.OctaveSmoothing);
            // Null means "not a windowed result" and tells the caller to fall back to its own
            // factory.
            return null;
        }

        #region IAcousticResponseMeasurement
        /// <summary>
        /// Each lookup is cast to a fixed interface, so the result stored under that type must
        /// implement it, or reading the property throws InvalidCastException. ImpulseResponse,
        /// EnergyTimeCurve and Deviation read the results built by CreateWindowedResult.
        /// </summary>
        public IImpulseResponseWithWindowGraph ImpulseResponse => (IImpulseResponseWithWindowGraph)ResultCollection[MeasurementResultType.ImpulseResponseWithWindow];
        public ITimeDomainWithWindowXYGraph EnergyTimeCurve => (ITimeDomainWithWindowXYGraph)ResultCollection[MeasurementResultType.EnergyTimeCurve];
        public IXYGraph Level => (IXYGraph)ResultCollection[MeasurementResultType.LevelVsFrequency];
        public IXYGraph GroupDelay => (IXYGraph)ResultCollection[MeasurementResultType.GroupDelayVsFrequency];
        public IXYGraph ThdLevel => (IXYGraph)ResultCollection[MeasurementResultType.ThdLevelVsFrequency];
        public INormalizedDistortionRatioXYGraph ThdRatio => (INormalizedDistortionRatioXYGraph)ResultCollection[MeasurementResultType.ThdRatioVsFrequency];
        public IHarmonicXYGraph DistortionProductLevel => (IHarmonicXYGraph)ResultCollection[MeasurementResultType.DistortionProductLevelVsFrequency];
        public INormalizedHarmonicRatioXYGraph DistortionProductRatio => (INormalizedHarmonicRatioXYGraph)ResultCollection[MeasurementResultType.DistortionProductRatioVsFrequency];
        public IPhaseXYGraph Phase => (IPhaseXYGraph)ResultCollection[MeasurementResultType.PhaseVsFrequency];
        public IXYDistortionGraph LevelAndDistortion => (IXYDistortionGraph)ResultCollection[MeasurementResultType.LevelAndDistortion];
        public IAcquiredWaveformGraph AcquiredWaveform => (IAcquiredWaveformGraph)ResultCollection[MeasurementResultType.AcquiredWaveform];
        public IRelativeLevelXYGraph RelativeLevel => (IRelativeLevelXYGraph)ResultCollection[MeasurementResultType.RelativeLevelVsFrequency];
        public IDeviationMeterWithSmoothingGraph Deviation => (IDeviationMeterWithSmoothingGraph)ResultCollection[MeasurementResultType.DeviationMeter];
        public IMeterGraph Delay => (IMeterGraph)ResultCollection[MeasurementResultType.DelayMeter];
        public IRubAndBuzzGraph RubAndBuzz => (IRubAndBuzzGraph)ResultCollection[MeasurementResultType.RubAndBuzz];
        public IRubAndBuzzGraph RubAndBuzzCrestFactor => (IRubAndBuzzGraph)ResultCollection[MeasurementResultType.RubAndBuzzCrestFactor];
        public IRubAndBuzzGraph RubAndBuzzPeakRatio => (IRubAndBuzzGraph)ResultCollection[MeasurementResultType.RubAndBuzzPeakRatio];
        public IXYGraph RubAndBuzzLoudness => (IXYGraph)ResultCollection[MeasurementResultType.RubAndBuzzLoudness];
        public IMeterGraph FrequencyShift => (IMeterGraph)ResultCollection[MeasurementResultType.FrequencyShiftMeter];
        public ISoneTracRubAndBuzzGraph SoneTracRubAndBuzz => (ISoneTracRubAndBuzzGraph)ResultCollection[MeasurementResultType.SoneTracRubAndBuzz];
        public ISoneTracResidualGraph SoneTracResidualWaveform => (ISoneTracResidualGraph)ResultCollection[MeasurementResultType.SoneTracResidualWaveform];
        public IXYGraph ReferenceWaveform => (IXYGraph)ResultCollection[MeasurementResultType.ReferenceWaveform];
        public IXYGraph CrossCorrelation => (IXYGraph)ResultCollection[MeasurementResultType.CorrelationVsTime];
        public IXYGraph ThdNLevel => (IXYGraph)ResultCollection[MeasurementResultType.ThdNLevelVsFrequency];
        public IThdNRatioXyGraph ThdNRatio => (IThdNRatioXyGraph)ResultCollection[MeasurementResultType.ThdNRatioVsFrequency];
        #endregion

        #region IMeasurement
        /// <summary>
        /// Explicit interface implementation that only forwards to the base MeasurementType.
        /// </summary>
        MeasurementType IMeasurement.MeasurementType => base.MeasurementType;
        #endregion
    }
}
