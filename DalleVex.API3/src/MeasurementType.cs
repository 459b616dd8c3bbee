/*
 * COM-visible list of measurement kinds that mixes explicit and counted values, so the position of
 * each member fixes its number.
 */
namespace DalleVex.API3
{
  using System.Runtime.InteropServices;
  
  [ComVisible(true)]
  public enum MeasurementType
  {
    SignalPathSetup,
    /// <summary>
    /// LevelAndGain is set to 2, so no member takes 1; the members after it count up, which makes
    /// DCLevel 10.
    /// </summary>
    LevelAndGain = 2,
    ThdN,
    FrequencyResponse,
    SignalToNoiseRatio,
    CrosstalkOneChannelDriven,
    CrosstalkOneChannelUndriven,
    CrosstalkCustom,
    InterchannelPhase,
    DCLevel,
    /// <summary>
    /// The explicit 11 equals the counted value after DCLevel; inserting a member before DCLevel
    /// would make DCLevel 11 as well, giving two members the same value.
    /// </summary>
    ContinuousSweep = 11,
    BandpassFrequencySweep,
    SteppedFrequencySweep,
    SteppedLevelSweep,
    BandpassLevelSweep,
    SignalAnalyzer,
    MeasurementRecorder,
    MetadataRecorder,
    MultitoneAnalyzer,
    RegulatedFrequencySweep,
    MaxOutput,
    MaxOutputBurst,
    Cmrr,
    CmrrIec,
    Noise,
    Frequency,
    DigitalErrorRate,
    DynamicRange,
    AcousticResponse,
    DimImd,
    Imd,
    ImdLevelSweep,
    DimLevelSweep,
    BandpassLevel,
    PassFail,
    Sinad,
    QpeakNoise,
    NoiseRecorder,
    ImdFrequencySweep,
    CrosstalkFrequencySweepOneChannelUndriven,
    CrosstalkFrequencySweepOneChannelDriven,
    CrosstalkFrequencySweepCustom,
    Psr,
    PsrSweep,
    Pesq,
    PesqAverage,
    Polqa,
    PolqaAverage,
    CompareEncodedBitstream,
    DcLevelSweep,
    VddRamp,
    ModulatedNoise,
    ImpedanceThieleSmall,
    LoudspeakerProductionTest,
    DcLevelDcx,
    ResistanceDcx,
    JitterFrequencySweep,
    JitterLevelSweep,
    LevelRatio,
    SampleRate,
    TedsData,
    SignalAcquisition,
    DutDelay,
    TransferFunction,
    AnsiS322ImdFrequencySweep,
    Iec60118ImdFrequencySweep,
    /// <summary>
    /// The calibration entries sit apart at 10000 and 10001, well beyond the counted values.
    /// </summary>
    DelayCalibration = 10000,
    DelayChirpCalibration = 10001
  }
}
