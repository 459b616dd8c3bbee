/*
 * Maps each measurement type to the result types it produces, and picks the kind object each new
 * result is built from. Of reads the Produced table and drops null and derived entries.
 * CreateResult looks first in OwnKinds by the pair of measurement type and result name. Then, for
 * the four chirp sweeps only, it looks in ChirpSweepKinds by result name alone; otherwise it
 * leaves the result to ResultsListKind.CreateResult. All tables are static, filled once when the
 * class is first used, and never changed by this class afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The results each measurement produces: the result types its measurement (the user
    /// model's) shows as its graphs and meters. A new measurement starts with these results; a
    /// measurement lists them among the result types it offers.
    /// </summary>
    public static class MeasurementProducedResults
    {
        /// <summary>
        /// Each measurement type appears once, with its result types in the order Of returns them.
        /// The collection initializer calls Dictionary.Add, so listing a measurement type twice
        /// throws ArgumentException during class initialization, and every later use of the class
        /// then fails with TypeInitializationException. Types that share a list, such as the three
        /// crosstalk measurements with CrosstalkMeter, each hold their own array, so editing one
        /// entry leaves the others alone. A measurement type missing here produces no results
        /// through Of.
        /// </summary>
        private static readonly Dictionary<MeasurementType, MeasurementResultType[]> Produced = new Dictionary<MeasurementType, MeasurementResultType[]>
        {
            { MeasurementType.SignalPathSetup, new[] { MeasurementResultType.LevelMeter, MeasurementResultType.RmsLevelAcPlusDcMeter, MeasurementResultType.GainMeter, MeasurementResultType.ThdNRatioMeter, MeasurementResultType.FrequencyMeter, MeasurementResultType.BitsMeter, MeasurementResultType.ErrorRateMeter } },
            { MeasurementType.LevelAndGain, new[] { MeasurementResultType.LevelMeter, MeasurementResultType.RmsLevelAcPlusDcMeter, MeasurementResultType.GainMeter, MeasurementResultType.PeakLevelMeter, MeasurementResultType.AverageJitterLevelMeter } },
            { MeasurementType.ThdN, new[] { MeasurementResultType.ThdNRatioMeter, MeasurementResultType.ThdNLevelMeter, MeasurementResultType.ThdRatioMeter, MeasurementResultType.ThdLevelMeter, MeasurementResultType.NoiseRatioMeter, MeasurementResultType.NoiseLevelMeter, MeasurementResultType.DistortionProductLevelMeter, MeasurementResultType.DistortionProductRatioMeter } },
            { MeasurementType.FrequencyResponse, new[] { MeasurementResultType.LevelVsFrequency, MeasurementResultType.GainVsFrequency, MeasurementResultType.RelativeLevelVsFrequency, MeasurementResultType.DeviationMeter } },
            { MeasurementType.SignalToNoiseRatio, new[] { MeasurementResultType.SignalToNoiseRatioMeter } },
            { MeasurementType.CrosstalkOneChannelDriven, new[] { MeasurementResultType.CrosstalkMeter } },
            { MeasurementType.CrosstalkOneChannelUndriven, new[] { MeasurementResultType.CrosstalkMeter } },
            { MeasurementType.CrosstalkCustom, new[] { MeasurementResultType.CrosstalkMeter } },
            { MeasurementType.InterchannelPhase, new[] { MeasurementResultType.PhaseMeter } },
            { MeasurementType.DcLevel, new[] { MeasurementResultType.DcLevelMeter } },
            { MeasurementType.ContinuousSweep, new[] { MeasurementResultType.LevelVsFrequency, MeasurementResultType.GainVsFrequency, MeasurementResultType.ImpulseResponse, MeasurementResultType.GroupDelayVsFrequency, MeasurementResultType.ThdLevelVsFrequency, MeasurementResultType.ThdRatioVsFrequency, MeasurementResultType.DistortionProductLevelVsFrequency, MeasurementResultType.DistortionProductRatioVsFrequency, MeasurementResultType.CrosstalkOneChannelUndriven, MeasurementResultType.CrosstalkOneChannelDriven, MeasurementResultType.PhaseVsFrequency, MeasurementResultType.AcquiredWaveform, MeasurementResultType.AcquiredCrosstalkWaveformOneChannelUndriven, MeasurementResultType.AcquiredCrosstalkWaveformOneChannelDriven, MeasurementResultType.FrequencyShiftMeter, MeasurementResultType.RelativeLevelVsFrequency, MeasurementResultType.DeviationMeter, MeasurementResultType.ReferenceWaveform, MeasurementResultType.CorrelationVsTime, MeasurementResultType.ThdNLevelVsFrequency, MeasurementResultType.ThdNRatioVsFrequency } },
            { MeasurementType.BandpassFrequencySweep, new[] { MeasurementResultType.LevelVsFrequency, MeasurementResultType.GainVsFrequency, MeasurementResultType.DeviationMeter, MeasurementResultType.RelativeLevelVsFrequency, MeasurementResultType.PeakLevelVsFrequency, MeasurementResultType.AverageJitterLevelVsFrequency } },
            { MeasurementType.SteppedFrequencySweep, new[] { MeasurementResultType.LevelVsFrequency, MeasurementResultType.RmsLevelAcPlusDcVsFrequency, MeasurementResultType.ThdNRatioVsFrequency, MeasurementResultType.ThdNLevelVsFrequency, MeasurementResultType.DeviationMeter, MeasurementResultType.RelativeLevelVsFrequency, MeasurementResultType.PhaseVsFrequency, MeasurementResultType.GainVsFrequency, MeasurementResultType.ThdRatioVsFrequency, MeasurementResultType.ThdLevelVsFrequency, MeasurementResultType.PeakLevelVsFrequency, MeasurementResultType.AverageJitterLevelVsFrequency, MeasurementResultType.DistortionProductLevelVsFrequency, MeasurementResultType.DistortionProductRatioVsFrequency, MeasurementResultType.SinadRatioVsFrequency, MeasurementResultType.NoiseLevelVsFrequency, MeasurementResultType.NoiseRatioVsFrequency } },
            { MeasurementType.SteppedLevelSweep, new[] { MeasurementResultType.ThdRatioVsGeneratorLevel, MeasurementResultType.ThdLevelVsGeneratorLevel, MeasurementResultType.ThdNRatioVsGeneratorLevel, MeasurementResultType.ThdNLevelVsGeneratorLevel, MeasurementResultType.LevelVsGeneratorLevel, MeasurementResultType.RmsLevelAcPlusDcVsGeneratorLevel, MeasurementResultType.GainVsGeneratorLevel, MeasurementResultType.Linearity, MeasurementResultType.ThdRatioVsMeasuredLevel, MeasurementResultType.ThdLevelVsMeasuredLevel, MeasurementResultType.ThdNRatioVsMeasuredLevel, MeasurementResultType.ThdNLevelVsMeasuredLevel, MeasurementResultType.DistortionProductRatioVsGeneratorLevel, MeasurementResultType.DistortionProductLevelVsGeneratorLevel, MeasurementResultType.PeakLevelVsGeneratorLevel, MeasurementResultType.AverageJitterLevelVsGeneratorLevel, MeasurementResultType.SinadRatioVsGeneratorLevel, MeasurementResultType.SinadRatioVsMeasuredLevel, MeasurementResultType.NoiseLevelVsGeneratorLevel, MeasurementResultType.NoiseRatioVsGeneratorLevel } },
            { MeasurementType.BandpassLevelSweep, new[] { MeasurementResultType.LevelVsGeneratorLevel, MeasurementResultType.GainVsGeneratorLevel, MeasurementResultType.Linearity, MeasurementResultType.PeakLevelVsGeneratorLevel, MeasurementResultType.AverageJitterLevelVsGeneratorLevel } },
            { MeasurementType.SignalAnalyzer, new[] { MeasurementResultType.Scope, MeasurementResultType.FFTSpectrum, MeasurementResultType.AmplitudeSpectralDensity, MeasurementResultType.PowerSpectralDensity } },
            { MeasurementType.MeasurementRecorder, new[] { MeasurementResultType.LevelVsTime, MeasurementResultType.RmsLevelAcPlusDcVsTime, MeasurementResultType.ThdNLevelVsTime, MeasurementResultType.ThdNRatioVsTime, MeasurementResultType.DcLevelVsTime, MeasurementResultType.GainVsTime, MeasurementResultType.PhaseVsTime, MeasurementResultType.FrequencyVsTime, MeasurementResultType.BandpassLevelVsTime, MeasurementResultType.SinadRatioVsTime, MeasurementResultType.ThdLevelVsTime, MeasurementResultType.ThdRatioVsTime, MeasurementResultType.PeakLevelVsTime, MeasurementResultType.AverageJitterLevelVsTime } },
            { MeasurementType.MetadataRecorder, new[] { MeasurementResultType.Metadata } },
            { MeasurementType.MultitoneAnalyzer, new[] { MeasurementResultType.LevelVsFrequency, MeasurementResultType.GainVsFrequency, MeasurementResultType.RelativeLevelVsFrequency, MeasurementResultType.DeviationMeter, MeasurementResultType.FFTSpectrum, MeasurementResultType.NoiseDensitySpectrum, MeasurementResultType.TdPlusNSpectrum, MeasurementResultType.TdPlusNRatioMeter, MeasurementResultType.CrosstalkVsFrequency, MeasurementResultType.TdPlusNLevelMeter, MeasurementResultType.DcLevelMeter, MeasurementResultType.SignalToNoiseRatioMeter, MeasurementResultType.NoiseRmsLevelMeter, MeasurementResultType.ToneCrosstalkMeter, MeasurementResultType.PhaseVsFrequency, MeasurementResultType.ToneInterchannelPhaseMeter, MeasurementResultType.TotalRmsLevelMeter, MeasurementResultType.ToneRmsLevelMeter, MeasurementResultType.MaximumToneLevelMeter, MeasurementResultType.FrequencyShiftMeter, MeasurementResultType.AcquiredWaveform } },
            { MeasurementType.RegulatedFrequencySweep, new[] { MeasurementResultType.LevelVsFrequency, MeasurementResultType.RmsLevelAcPlusDcVsFrequency, MeasurementResultType.ThdNLevelVsFrequency, MeasurementResultType.ThdNRatioVsFrequency, MeasurementResultType.GeneratorLevelVsFrequency } },
            { MeasurementType.MaxOutput, new[] { MeasurementResultType.LevelMeter, MeasurementResultType.RmsLevelAcPlusDcMeter, MeasurementResultType.ThdNLevelMeter, MeasurementResultType.ThdNRatioMeter, MeasurementResultType.GeneratorLevelMeter } },
            { MeasurementType.MaxOutputBurst, new[] { MeasurementResultType.LevelMeter, MeasurementResultType.RmsLevelAcPlusDcMeter, MeasurementResultType.ThdNLevelMeter, MeasurementResultType.ThdNRatioMeter, MeasurementResultType.GeneratorLevelMeter } },
            { MeasurementType.Cmrr, new[] { MeasurementResultType.CmrrMeter } },
            { MeasurementType.CmrrIec, new[] { MeasurementResultType.CmrrIecMeter, MeasurementResultType.CmrrPin2Meter, MeasurementResultType.CmrrPin3Meter } },
            { MeasurementType.Noise, new[] { MeasurementResultType.NoiseRmsLevelMeter, MeasurementResultType.RmsLevelAcPlusDcMeter } },
            { MeasurementType.Frequency, new[] { MeasurementResultType.FrequencyMeter } },
            { MeasurementType.DigitalErrorRate, new[] { MeasurementResultType.AverageErrorRate, MeasurementResultType.InstantaneousErrorRate, MeasurementResultType.TotalErrors, MeasurementResultType.CumulativeErrors } },
            { MeasurementType.DynamicRange, new[] { MeasurementResultType.DynamicRangeMeter } },
            { MeasurementType.AcousticResponse, new[] { MeasurementResultType.ImpulseResponseWithWindow, MeasurementResultType.EnergyTimeCurve, MeasurementResultType.LevelVsFrequency, MeasurementResultType.GroupDelayVsFrequency, MeasurementResultType.ThdLevelVsFrequency, MeasurementResultType.ThdRatioVsFrequency, MeasurementResultType.DistortionProductLevelVsFrequency, MeasurementResultType.DistortionProductRatioVsFrequency, MeasurementResultType.PhaseVsFrequency, MeasurementResultType.LevelAndDistortion, MeasurementResultType.AcquiredWaveform, MeasurementResultType.RelativeLevelVsFrequency, MeasurementResultType.DeviationMeter, MeasurementResultType.DelayMeter, MeasurementResultType.RubAndBuzz, MeasurementResultType.RubAndBuzzCrestFactor, MeasurementResultType.RubAndBuzzPeakRatio, MeasurementResultType.RubAndBuzzLoudness, MeasurementResultType.FrequencyShiftMeter, MeasurementResultType.SoneTracRubAndBuzz, MeasurementResultType.SoneTracResidualWaveform, MeasurementResultType.ReferenceWaveform, MeasurementResultType.CorrelationVsTime, MeasurementResultType.ThdNLevelVsFrequency, MeasurementResultType.ThdNRatioVsFrequency } },
            { MeasurementType.DimImd, new[] { MeasurementResultType.DimRatioMeter, MeasurementResultType.DimDistortionProductRatio } },
            { MeasurementType.Imd, new[] { MeasurementResultType.ImdRatioMeter, MeasurementResultType.DistortionProductRatioMeter } },
            { MeasurementType.ImdLevelSweep, new[] { MeasurementResultType.ImdRatioVsGeneratorLevel, MeasurementResultType.ImdRatioVsMeasuredLevel } },
            { MeasurementType.DimLevelSweep, new[] { MeasurementResultType.DimRatioVsLevel, MeasurementResultType.DimRatioVsMeasuredLevel } },
            { MeasurementType.BandpassLevel, new[] { MeasurementResultType.PeakLevelMeter, MeasurementResultType.AverageJitterLevelMeter, MeasurementResultType.LevelMeter } },
            { MeasurementType.Sinad, new[] { MeasurementResultType.SinadRatioMeter, MeasurementResultType.EnobMeter } },
            { MeasurementType.QpeakNoise, new[] { MeasurementResultType.QpeakLevelMeter } },
            { MeasurementType.NoiseRecorder, new[] { MeasurementResultType.LevelVsTime, MeasurementResultType.RmsLevelAcPlusDcVsTime } },
            { MeasurementType.ImdFrequencySweep, new[] { MeasurementResultType.ImdRatioVsFrequency } },
            { MeasurementType.CrosstalkFrequencySweepOneChannelUndriven, new[] { MeasurementResultType.CrosstalkVsFrequency } },
            { MeasurementType.CrosstalkFrequencySweepOneChannelDriven, new[] { MeasurementResultType.CrosstalkVsFrequency } },
            { MeasurementType.CrosstalkFrequencySweepCustom, new[] { MeasurementResultType.CrosstalkVsFrequency } },
            { MeasurementType.Psr, new[] { MeasurementResultType.PsrMeter, MeasurementResultType.PsrPlusNMeter, MeasurementResultType.PsrrMeter, MeasurementResultType.PsrrPlusNMeter } },
            { MeasurementType.PsrSweep, new[] { MeasurementResultType.PsrVsFrequency, MeasurementResultType.PsrPlusNVsFrequency, MeasurementResultType.PsrrVsFrequency, MeasurementResultType.PsrrPlusNVsFrequency } },
            { MeasurementType.Pesq, new[] { MeasurementResultType.PesqMeter, MeasurementResultType.MosMeter, MeasurementResultType.MosVsTime, MeasurementResultType.AverageDelayMeter, MeasurementResultType.DelayVsTime, MeasurementResultType.ReferenceWaveform, MeasurementResultType.AcquiredWaveform } },
            { MeasurementType.PesqAverage, new[] { MeasurementResultType.MosAverageMeter, MeasurementResultType.FileMos } },
            { MeasurementType.Polqa, new[] { MeasurementResultType.MosMeter, MeasurementResultType.PolqaMeter, MeasurementResultType.MosVsTime, MeasurementResultType.AverageDelayMeter, MeasurementResultType.DelayVsTime, MeasurementResultType.DelayVsTimeResampled, MeasurementResultType.ReferenceWaveform, MeasurementResultType.AcquiredWaveform, MeasurementResultType.PolqaDataTable } },
            { MeasurementType.PolqaAverage, new[] { MeasurementResultType.MosAverageMeter, MeasurementResultType.FileMos } },
            { MeasurementType.CompareEncodedBitstream, new[] { MeasurementResultType.CompareBitstream } },
            { MeasurementType.DcLevelSweep, new[] { MeasurementResultType.DcLevelVsGeneratorLevel, MeasurementResultType.NoiseLevelVsGeneratorLevel } },
            { MeasurementType.VddRamp, new[] { MeasurementResultType.AcquiredWaveform } },
            { MeasurementType.ModulatedNoise, new[] { MeasurementResultType.ModulatedNoiseRatioMeter } },
            { MeasurementType.ImpedanceThieleSmall, new[] { MeasurementResultType.ImpedanceMagnitude, MeasurementResultType.ImpedancePhase, MeasurementResultType.ImpedanceReal, MeasurementResultType.ImpedanceImaginary, MeasurementResultType.ThieleSmall } },
            { MeasurementType.LoudspeakerProductionTest, new[] { MeasurementResultType.LevelVsFrequency, MeasurementResultType.ThdRatioVsFrequency, MeasurementResultType.HOHD, MeasurementResultType.ThdLevelVsFrequency, MeasurementResultType.RelativeLevelVsFrequency, MeasurementResultType.PhaseVsFrequency, MeasurementResultType.DistortionProductLevelVsFrequency, MeasurementResultType.DistortionProductRatioVsFrequency, MeasurementResultType.LevelAndDistortion, MeasurementResultType.RubAndBuzz, MeasurementResultType.RubAndBuzzCrestFactor, MeasurementResultType.ImpedanceMagnitude, MeasurementResultType.ImpedancePhase, MeasurementResultType.ThieleSmall, MeasurementResultType.ImpulseResponse, MeasurementResultType.RubAndBuzzLoudness, MeasurementResultType.SoneTracRubAndBuzz, MeasurementResultType.SoneTracResidualWaveform, MeasurementResultType.ThdNLevelVsFrequency, MeasurementResultType.ThdNRatioVsFrequency, MeasurementResultType.RubAndBuzzPeakRatio, MeasurementResultType.AcquiredWaveform, MeasurementResultType.ReferenceWaveform, MeasurementResultType.CorrelationVsTime } },
            { MeasurementType.DcLevelDcx, new[] { MeasurementResultType.DcxVoltsMeter } },
            { MeasurementType.ResistanceDcx, new[] { MeasurementResultType.DcxOhmsMeter } },
            { MeasurementType.JitterFrequencySweep, new[] { MeasurementResultType.LevelVsFrequency, MeasurementResultType.ThdNRatioVsFrequency, MeasurementResultType.ThdNLevelVsFrequency, MeasurementResultType.DeviationMeter, MeasurementResultType.RelativeLevelVsFrequency, MeasurementResultType.PhaseVsFrequency, MeasurementResultType.GainVsFrequency, MeasurementResultType.ThdRatioVsFrequency, MeasurementResultType.ThdLevelVsFrequency, MeasurementResultType.DistortionProductLevelVsFrequency, MeasurementResultType.DistortionProductRatioVsFrequency, MeasurementResultType.SinadRatioVsFrequency, MeasurementResultType.PeakLevelVsFrequency, MeasurementResultType.AverageJitterLevelVsFrequency } },
            { MeasurementType.JitterLevelSweep, new[] { MeasurementResultType.ThdRatioVsJitterLevel, MeasurementResultType.ThdLevelVsJitterLevel, MeasurementResultType.ThdNRatioVsJitterLevel, MeasurementResultType.ThdNLevelVsJitterLevel, MeasurementResultType.LevelVsJitterLevel, MeasurementResultType.GainVsJitterLevel, MeasurementResultType.LinearityVsJitterLevel, MeasurementResultType.SinadRatioVsJitterLevel, MeasurementResultType.DistortionProductRatioVsJitterLevel, MeasurementResultType.DistortionProductLevelVsJitterLevel, MeasurementResultType.PeakLevelVsJitterLevel, MeasurementResultType.AverageJitterLevelVsJitterLevel } },
            { MeasurementType.LevelRatio, new[] { MeasurementResultType.LevelRatioMeter } },
            { MeasurementType.SampleRate, new[] { MeasurementResultType.SampleRateMeter } },
            { MeasurementType.TedsData, new[] { MeasurementResultType.TedsDataTable } },
            { MeasurementType.SignalAcquisition, new[] { MeasurementResultType.AcquiredWaveform } },
            { MeasurementType.DelayCalibration, new[] { MeasurementResultType.GroupDelayMeter } },
            { MeasurementType.DelayChirpCalibration, new[] { MeasurementResultType.GroupDelayMeter, MeasurementResultType.PhaseVsFrequency } },
            { MeasurementType.DutDelay, new[] { MeasurementResultType.DelaySecondsMeter, MeasurementResultType.CorrelationVsTime, MeasurementResultType.AcquiredWaveform } },
            { MeasurementType.TransferFunction, new[] { MeasurementResultType.FFTSpectrum, MeasurementResultType.FFTSpectrumReference, MeasurementResultType.AmplitudeSpectralDensity, MeasurementResultType.AmplitudeSpectralDensityReference, MeasurementResultType.PowerSpectralDensity, MeasurementResultType.PowerSpectralDensityReference, MeasurementResultType.FrfImpulseResponse, MeasurementResultType.AcquiredWaveform, MeasurementResultType.ReferenceWaveform, MeasurementResultType.DelaySecondsMeter, MeasurementResultType.FrfMagnitudeSpectrum, MeasurementResultType.FrfPhaseSpectrum, MeasurementResultType.FrfRealSpectrum, MeasurementResultType.FrfImaginarySpectrum, MeasurementResultType.Coherence, MeasurementResultType.CorrelationVsTime } },
            { MeasurementType.AnsiS322ImdFrequencySweep, new[] { MeasurementResultType.TotalDifferenceFrequencyDistortionAnsi, MeasurementResultType.DifferenceFrequencyDistortionAnsi } },
            { MeasurementType.Iec60118ImdFrequencySweep, new[] { MeasurementResultType.TotalDifferenceFrequencyDistortionIec, MeasurementResultType.DifferenceFrequencyDistortionIec } },
        };

        /// <summary>
        /// The results that a measurement keeps in a kind of their own (its measurement makes a
        /// result of its own class from that kind); every other result is a meter or XY data.
        /// </summary>
        private static readonly Dictionary<Tuple<MeasurementType, string>, Func<MeasurementResultType, int, ResultKindBase>> OwnKinds =
            new Dictionary<Tuple<MeasurementType, string>, Func<MeasurementResultType, int, ResultKindBase>>
        {
            { Key(MeasurementType.Pesq, MeasurementResultType.PesqMeter), (t, i) => new PesqMeterKind(t, i) },
            { Key(MeasurementType.Pesq, MeasurementResultType.MosMeter), (t, i) => new PesqMeterKind(t, i) },
            { Key(MeasurementType.Pesq, MeasurementResultType.AcquiredWaveform), (t, i) => new PesqAcquiredWaveformResultKind(t, i) },
            { Key(MeasurementType.PesqAverage, MeasurementResultType.MosAverageMeter), (t, i) => new PesqMeterKind(t, i) },
            { Key(MeasurementType.PesqAverage, MeasurementResultType.FileMos), (t, i) => new PesqAverageResultKind(t, i) },
            { Key(MeasurementType.Polqa, MeasurementResultType.PolqaMeter), (t, i) => new PolqaMeterKind(t, i) },
            { Key(MeasurementType.Polqa, MeasurementResultType.MosMeter), (t, i) => new PolqaMeterKind(t, i) },
            { Key(MeasurementType.Polqa, MeasurementResultType.AcquiredWaveform), (t, i) => new PolqaAcquiredWaveformResultKind(t, i) },
            { Key(MeasurementType.PolqaAverage, MeasurementResultType.MosAverageMeter), (t, i) => new PolqaMeterKind(t, i) },
            { Key(MeasurementType.PolqaAverage, MeasurementResultType.FileMos), (t, i) => new PolqaAverageResultKind(t, i) },
            { Key(MeasurementType.TedsData, MeasurementResultType.TedsDataTable), (t, i) => new TedsResultKind(t, i) },
            { Key(MeasurementType.ImpedanceThieleSmall, MeasurementResultType.ThieleSmall), (t, i) => new ThieleSmallResultKind(t, i) },
            { Key(MeasurementType.LoudspeakerProductionTest, MeasurementResultType.ThieleSmall), (t, i) => new ThieleSmallResultKind(t, i) },
            { Key(MeasurementType.MetadataRecorder, MeasurementResultType.Metadata), (t, i) => new MetadataResultKind(t, i) },
            { Key(MeasurementType.MultitoneAnalyzer, MeasurementResultType.SignalToNoiseRatioMeter), (t, i) => new RatioToneMeterKind(t, i) },
            { Key(MeasurementType.MultitoneAnalyzer, MeasurementResultType.ToneCrosstalkMeter), (t, i) => new ToneCrosstalkMeterKind(t, i) },
            { Key(MeasurementType.MultitoneAnalyzer, MeasurementResultType.ToneInterchannelPhaseMeter), (t, i) => new ToneMeterKind(t, i) },
            { Key(MeasurementType.MultitoneAnalyzer, MeasurementResultType.TdPlusNRatioMeter), (t, i) => new RatioToneMeterKind(t, i) },
            { Key(MeasurementType.MultitoneAnalyzer, MeasurementResultType.ToneRmsLevelMeter), (t, i) => new ToneMeterKind(t, i) },
            { Key(MeasurementType.MultitoneAnalyzer, MeasurementResultType.MaximumToneLevelMeter), (t, i) => new ToneMeterKind(t, i) },
            { Key(MeasurementType.AcousticResponse, MeasurementResultType.RubAndBuzz), (t, i) => new RubAndBuzzResultKind(t, i) },
            { Key(MeasurementType.AcousticResponse, MeasurementResultType.RubAndBuzzCrestFactor), (t, i) => new RubAndBuzzResultKind(t, i) },
            { Key(MeasurementType.AcousticResponse, MeasurementResultType.RubAndBuzzPeakRatio), (t, i) => new RubAndBuzzResultKind(t, i) },
            { Key(MeasurementType.LoudspeakerProductionTest, MeasurementResultType.RubAndBuzz), (t, i) => new RubAndBuzzResultKind(t, i) },
            { Key(MeasurementType.LoudspeakerProductionTest, MeasurementResultType.RubAndBuzzCrestFactor), (t, i) => new RubAndBuzzResultKind(t, i) },
            { Key(MeasurementType.LoudspeakerProductionTest, MeasurementResultType.RubAndBuzzPeakRatio), (t, i) => new RubAndBuzzResultKind(t, i) },
            { Key(MeasurementType.AcousticResponse, MeasurementResultType.SoneTracRubAndBuzz), (t, i) => new SoneTracRubAndBuzzResultKind(t, i) },
            { Key(MeasurementType.AcousticResponse, MeasurementResultType.SoneTracResidualWaveform), (t, i) => new SoneTracResultKind(t, i) },
            { Key(MeasurementType.LoudspeakerProductionTest, MeasurementResultType.SoneTracRubAndBuzz), (t, i) => new SoneTracRubAndBuzzResultKind(t, i) },
            { Key(MeasurementType.LoudspeakerProductionTest, MeasurementResultType.SoneTracResidualWaveform), (t, i) => new SoneTracResultKind(t, i) },
            { Key(MeasurementType.ContinuousSweep, MeasurementResultType.CrosstalkOneChannelDriven), (t, i) => new CrossTalkOneKind(t, i) },
            { Key(MeasurementType.ContinuousSweep, MeasurementResultType.AcquiredCrosstalkWaveformOneChannelDriven), (t, i) => new CrosstalkAcquiredWaveformKind(t, i) },
            { Key(MeasurementType.CrosstalkFrequencySweepOneChannelDriven, MeasurementResultType.CrosstalkVsFrequency), (t, i) => new CrossTalkOneKind(t, i) },
            { Key(MeasurementType.AnsiS322ImdFrequencySweep, MeasurementResultType.DifferenceFrequencyDistortionAnsi), (t, i) => new DifferenceFrequencyDistortionXyResultKind(t, i) },
            { Key(MeasurementType.Iec60118ImdFrequencySweep, MeasurementResultType.DifferenceFrequencyDistortionIec), (t, i) => new DifferenceFrequencyDistortionXyResultKind(t, i) },
        };

        /// <summary>
        /// The results the chirp sweeps (the acoustic response, the continuous sweep, the loudspeaker
        /// production test, the impedance measurement) keep in the kinds that their chirp's computation reads and their graphs are made of.
        /// </summary>
        private static readonly MeasurementType[] ChirpSweeps = { MeasurementType.AcousticResponse, MeasurementType.ContinuousSweep, MeasurementType.LoudspeakerProductionTest, MeasurementType.ImpedanceThieleSmall };

        /// <summary>
        /// Consulted only for measurements in ChirpSweeps and only after OwnKinds has no entry for
        /// the pair, which is why it is keyed by result name alone. For example, ContinuousSweep
        /// with ThdRatioVsFrequency gets a ThdXyResultKind, and ImpedanceThieleSmall with
        /// ImpedancePhase gets an ImpedanceResultKind. SteppedFrequencySweep with PhaseVsFrequency
        /// is not a chirp sweep, so it falls through to ResultsListKind. Names must be unique,
        /// since a repeated one makes the initializer throw when the class is first used.
        /// </summary>
        private static readonly Dictionary<string, Func<MeasurementResultType, int, ResultKindBase>> ChirpSweepKinds = new Dictionary<string, Func<MeasurementResultType, int, ResultKindBase>>
        {
            { MeasurementResultType.RelativeLevelVsFrequency.Name, (t, i) => new RelativeLevelResultKind(t, i) },
            { MeasurementResultType.PhaseVsFrequency.Name, (t, i) => new PhaseResultKind(t, i) },
            { MeasurementResultType.ThdRatioVsFrequency.Name, (t, i) => new ThdXyResultKind(t, i) },
            { MeasurementResultType.ThdNRatioVsFrequency.Name, (t, i) => new ThdXyResultKind(t, i) },
            { MeasurementResultType.DistortionProductLevelVsFrequency.Name, (t, i) => new DistortionProductResultKind(t, i) },
            { MeasurementResultType.DistortionProductRatioVsFrequency.Name, (t, i) => new DistortionProductResultKind(t, i) },
            { MeasurementResultType.HOHD.Name, (t, i) => new HohdRatioXyResultKind(t, i) },
            { MeasurementResultType.ImpedanceMagnitude.Name, (t, i) => new ImpedanceResultKind(t, i) },
            { MeasurementResultType.ImpedancePhase.Name, (t, i) => new ImpedanceResultKind(t, i) },
            { MeasurementResultType.ImpedanceReal.Name, (t, i) => new ImpedanceResultKind(t, i) },
            { MeasurementResultType.ImpedanceImaginary.Name, (t, i) => new ImpedanceResultKind(t, i) },
            { MeasurementResultType.LevelAndDistortion.Name, (t, i) => new LevelAndDistortionResultKind(t, i) },
        };

        /// <summary>
        /// Keys OwnKinds by the result's Name string, and strings compare by value, so a lookup
        /// matches any result type object that carries that name. Tuple equality compares both
        /// items, so the same result under two measurements needs an entry for each. For example,
        /// ThieleSmall appears once under ImpedanceThieleSmall and once under
        /// LoudspeakerProductionTest.
        /// </summary>
        private static Tuple<MeasurementType, string> Key(MeasurementType measurement, MeasurementResultType result)
        {
            return Tuple.Create(measurement, result.Name);
        }

        /// <summary>A new result of <paramref name="resultType"/> on an input, as a measurement of <paramref name="measurement"/> keeps it.</summary>
        public static ResultKindBase CreateResult(MeasurementType measurement, MeasurementResultType resultType, int inputIndex)
        {
            // && binds tighter than || and the conditional operator binds loosest, so this reads
            // (own kind found || (chirp sweep && chirp kind found)) ? make(...) : fallback.
            // Short-circuiting skips the chirp lookup once an own kind is found, so OwnKinds wins;
            // on a miss, the first TryGetValue sets make to null and the second overwrites it.
            // Trace: LoudspeakerProductionTest with ThieleSmall hits OwnKinds and gets a
            // ThieleSmallResultKind. The same measurement with PhaseVsFrequency misses OwnKinds,
            // is a chirp sweep, and gets a PhaseResultKind. Sinad with SinadRatioMeter misses both
            // and goes to ResultsListKind.CreateResult.
            return OwnKinds.TryGetValue(Key(measurement, resultType), out Func<MeasurementResultType, int, ResultKindBase> make)
                || ChirpSweeps.Contains(measurement) && ChirpSweepKinds.TryGetValue(resultType.Name, out make)
                ? make(resultType, inputIndex)
                : ResultsListKind.CreateResult(resultType, inputIndex);
        }

        /// <summary>The primary result types a measurement of <paramref name="type"/> produces (none for a type not listed).</summary>
        public static IEnumerable<MeasurementResultType> Of(MeasurementType type)
        {
            // Returns a new list on every call, so a caller cannot change the table's arrays
            // through it. Entries keep their table order. Null entries and those whose IsDerived
            // is true are dropped, so a derived result type listed in Produced is never offered as
            // a primary result. An unlisted type, or a list whose entries are all derived, gives
            // an empty sequence rather than null.
            return Produced.TryGetValue(type, out MeasurementResultType[] types)
                ? types.Where(t => t != null && !t.IsDerived).ToList()
                : Enumerable.Empty<MeasurementResultType>();
        }
    }
}
