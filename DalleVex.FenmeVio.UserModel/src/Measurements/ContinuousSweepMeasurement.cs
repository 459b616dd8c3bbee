/*
 * Exposes a continuous-sweep chirp measurement's results as typed graph views. Each property reads
 * ResultCollection by MeasurementResultType and casts to the graph interface the caller expects.
 * There is no CreateResult override here, so the base chirp factory builds every result, including
 * an impulse response without the time window.
 */
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    public class ContinuousSweepMeasurement : BaseChirpMeasurement, IContinuousSweepMeasurement
    {
        internal ContinuousSweepMeasurement(ChirpBaseMeasurementKind context)
            : base(context)
        {
        }

        /// <summary>
        /// Only args[0] is used, and it must be a ChirpBaseMeasurementKind, otherwise the cast
        /// throws; an empty array throws an index exception.
        /// </summary>
        public static ContinuousSweepMeasurement Create(params object[] args) => new ContinuousSweepMeasurement((ChirpBaseMeasurementKind)args[0]);
        

        #region IContinuousSweepMeasurement
        /// <summary>
        /// Each getter performs a fresh lookup and cast, so the stored result must implement the
        /// named interface or the read throws InvalidCastException.
        /// </summary>
        public IXYGraph Level => (IXYGraph)ResultCollection[MeasurementResultType.LevelVsFrequency];
        public IXYGraph Gain => (IXYGraph)ResultCollection[MeasurementResultType.GainVsFrequency];
        /// <summary>
        /// Plain ImpulseResponse graph, unlike the windowed impulse-response type that the
        /// acoustic-response measurement builds.
        /// </summary>
        public IImpulseResponseGraph ImpulseResponse => (IImpulseResponseGraph)ResultCollection[MeasurementResultType.ImpulseResponse];
        public IXYGraph GroupDelay => (IXYGraph)ResultCollection[MeasurementResultType.GroupDelayVsFrequency];
        public IXYGraph ThdLevel => (IXYGraph)ResultCollection[MeasurementResultType.ThdLevelVsFrequency];
        public INormalizedDistortionRatioXYGraph ThdRatio => (INormalizedDistortionRatioXYGraph)ResultCollection[MeasurementResultType.ThdRatioVsFrequency];
        public IHarmonicXYGraph DistortionProductLevel => (IHarmonicXYGraph)ResultCollection[MeasurementResultType.DistortionProductLevelVsFrequency];
        public INormalizedHarmonicRatioXYGraph DistortionProductRatio => (INormalizedHarmonicRatioXYGraph)ResultCollection[MeasurementResultType.DistortionProductRatioVsFrequency];
        /// <summary>
        /// Crosstalk has a driven and an undriven variant, each with its own frequency graph and
        /// its own acquired waveform further down, each under a separate result type.
        /// </summary>
        public IXYGraph CrosstalkOneChannelUndriven => (IXYGraph)ResultCollection[MeasurementResultType.CrosstalkOneChannelUndriven];
        public IXYGraph CrosstalkOneChannelDriven => (IXYGraph)ResultCollection[MeasurementResultType.CrosstalkOneChannelDriven];
        public IPhaseXYGraph Phase => (IPhaseXYGraph)ResultCollection[MeasurementResultType.PhaseVsFrequency];
        public IAcquiredWaveformGraph AcquiredWaveform => (IAcquiredWaveformGraph)ResultCollection[MeasurementResultType.AcquiredWaveform];
        public ITimeDomainXYGraph AcquiredCrosstalkWaveformOneChannelUndriven => (ITimeDomainXYGraph)ResultCollection[MeasurementResultType.AcquiredCrosstalkWaveformOneChannelUndriven];
        public ITimeDomainWithSourceChannel AcquiredCrosstalkWaveformOneChannelDriven => (ITimeDomainWithSourceChannel)ResultCollection[MeasurementResultType.AcquiredCrosstalkWaveformOneChannelDriven];
        public IMeterGraph FrequencyShift => (IMeterGraph)ResultCollection[MeasurementResultType.FrequencyShiftMeter];
        public IRelativeLevelXYGraph RelativeLevel => (IRelativeLevelXYGraph)ResultCollection[MeasurementResultType.RelativeLevelVsFrequency];
        /// <summary>
        /// Typed as the plain deviation meter graph, without the smoothing interface.
        /// </summary>
        public IDeviationMeterGraph Deviation => (IDeviationMeterGraph)ResultCollection[MeasurementResultType.DeviationMeter];
        public IXYGraph ReferenceWaveform => (IXYGraph)ResultCollection[MeasurementResultType.ReferenceWaveform];
        public IXYGraph CrossCorrelation => (IXYGraph)ResultCollection[MeasurementResultType.CorrelationVsTime];
        public IXYGraph ThdNLevel => (IXYGraph)ResultCollection[MeasurementResultType.ThdNLevelVsFrequency];
        public IThdNRatioXyGraph ThdNRatio => (IThdNRatioXyGraph)ResultCollection[MeasurementResultType.ThdNRatioVsFrequency];
        #endregion

        #region IMeasurement
        /// <summary>
        /// Forwards the interface's MeasurementType to the base implementation.
        /// </summary>
        MeasurementType IMeasurement.MeasurementType => base.MeasurementType;
        #endregion
    }
}
