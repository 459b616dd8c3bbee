using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <summary>
    /// Chirp-based acoustic measurement; each graph property looks up its result by type and casts
    /// it.
    /// </summary>
    public class AcousticResponseMeasurement : BaseChirpMeasurement, IAcousticResponseMeasurement
    {
        internal AcousticResponseMeasurement(ChirpBaseMeasurementKind context)
            : base(context)
        {
        }

        /// <summary>
        /// Factory taking its context as args[0]; a different type there throws
        /// InvalidCastException, and an empty array throws IndexOutOfRangeException.
        /// </summary>
        public static AcousticResponseMeasurement Create(params object[] args) => new AcousticResponseMeasurement((ChirpBaseMeasurementKind)args[0]);

        #region IAcousticResponseMeasurement
        /// <summary>
        /// Each cast assumes ResultCollection holds the matching graph type for that key; a
        /// mismatch throws InvalidCastException on access.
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
        /// <summary>
        /// Deviation here uses the smoothing variant, unlike the continuous sweep measurement.
        /// </summary>
        public IDeviationMeterWithSmoothingGraph Deviation => (IDeviationMeterWithSmoothingGraph)ResultCollection[MeasurementResultType.DeviationMeter];
        public IMeterGraph Delay => (IMeterGraph)ResultCollection[MeasurementResultType.DelayMeter];
        /// <summary>
        /// RubAndBuzz, crest factor and peak ratio share one graph interface and differ only by
        /// result key.
        /// </summary>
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
        /// Explicit implementation that exposes the base value through the interface.
        /// </summary>
        MeasurementType IMeasurement.MeasurementType => base.MeasurementType;
        #endregion
    }
}
