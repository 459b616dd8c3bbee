/*
 * Declares the settings and results of a recorder measurement that reads levels over time. It
 * inherits batch runs with append, saving to file and WAV, and the noise weighting, lowpass and
 * highpass interfaces. On top of those it adds a generator, input ranges, sweep time, reading
 * rate, notch, bandpass, phase reference and trigger settings, and one XY graph per quantity
 * plotted against time. Several boolean filter switches are kept only as members marked obsolete
 * with the error flag set, so any code that uses them fails to compile.
 */
using System;
using System.ComponentModel;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
    public interface IMeasurementRecorderMeasurement : IBatchMeasurementWithAppend, ISaveAcquisitionToFileSettings, ISaveDataToWavFileSettings, ILowpassFilterMeasurement, INoiseWeightingMeasurement, IHighpassFilterMeasurement
    {
        IMeasurementRecorderGenerator Generator { get; }
        IAnalogInputRanges AnalogInputRanges { get; }
        IDoubleSetting SweepTime { get; }       
        /// <summary>
        /// Passing true to Obsolete turns any use of this member into a compile error rather than a
        /// warning; the message names the inherited member to use instead.
        /// </summary>
        [ObsoleteInVersion("4.1"), Obsolete("This property is obsolete.  Use NoiseWeighting property instead.", true)]
        bool NoiseWeightingEnabled { get; set; }
        [ObsoleteInVersion("4.1"), Obsolete("This property is obsolete.  Use LowpassFilterType property instead.", true)]
        bool LowpassFilterFrequencyEnabled { get; set; }       
        [ObsoleteInVersion("4.1"), Obsolete("This property is obsolete.  Use HighpassFilterType property instead.", true)]
        bool HighpassFilterFrequencyEnabled { get; set; }
        MeasurementRecorderReadingRate ReadingRate { get; set; }
        /// <summary>
        /// Also an error on use; notch tuning is chosen through NotchTuningMode.
        /// </summary>
        [ObsoleteInVersion("4.0"), Obsolete("This property is obsolete.  use NotchTuningMode instead", true)]
        bool FixNotchFrequency { get; set; }
        FilterTuningType NotchTuningMode { get; set; }
        /// <summary>
        /// Obsolete with false: callers still compile, with a warning, and the message points them
        /// to NotchFilterFrequency.
        /// </summary>
        [ObsoleteInVersion("4.0"), Obsolete ("This property is obsolete.  Use NotchFilterFrequency instead", false)]
        IDoubleSetting NotchFrequency { get; }
        IDoubleSetting NotchFilterFrequency { get; }
        /// <summary>
        /// Only a warning on use; the phase reference is also held per input selection through the
        /// Get/Set pair below.
        /// </summary>
        [ObsoleteInVersion("6.0"), Obsolete("This property is obsolete. Use GetPhaseReferenceChannelForInput and SetPhaseReferenceChannelForInput instead", false)]
        InputChannelIndex PhaseReferenceChannel { get; set; }
        /// <summary>
        /// The phase reference is kept per input selection. Read and write it for the same
        /// TelviRixInputSelection you measure on.
        /// </summary>
        InputChannelIndex GetPhaseReferenceChannelForInput(TelviRixInputSelection input);
        /// <summary>
        /// Writes the reference channel for one input selection; it pairs with
        /// GetPhaseReferenceChannelForInput for that same selection.
        /// </summary>
        void SetPhaseReferenceChannelForInput(TelviRixInputSelection input, InputChannelIndex ch);
        IXYGraph LevelVsTime { get; }
        IXYGraph RmsLevelAcPlusDcVsTime { get; }
        IXYGraph ThdNLevelVsTime { get; }
        IXYGraph ThdNRatioVsTime { get; }
        IXYGraph ThdLevelVsTime { get; }
        IXYGraph ThdRatioVsTime { get; }
        IXYGraph DcLevelVsTime { get; }
        IXYGraph GainVsTime { get; }
        IXYGraph PhaseVsTime { get; }
        IXYGraph FrequencyVsTime { get; }
        IXYGraph BandpassLevelVsTime { get; }
        IXYGraph SinadRatioVsTime { get; }
        SignalAnalyzerBandwidthType AnalogInputBandwidth { get; set; }
        FilterTuningType BandpassFilterTuning { get; set; }
        BandpassSelectivityType BandpassSelectivity { get; set; }
        IDoubleSetting BandpassFixedFilterFrequency { get; }
        IDoubleSetting BandpassRectangularBandMinFrequency { get; }
        IDoubleSetting BandpassRectangularBandMaxFrequency { get; }
        /// <summary>
        /// EditorBrowsableState.Never hides StopOnUnlock from IntelliSense completion, but it can
        /// still be called.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool StopOnUnlock { get; set; }
        IXYGraph PeakLevel { get; }
        IXYGraph AvergeJitterLevel { get; }
        /// <summary>
        /// Trigger group: TriggerType picks the mode, TriggerInput and TriggerChannel pick the
        /// signal, and TriggerLevel with LevelTriggerSlope set the level crossing.
        /// </summary>
        TriggerType TriggerType { get; set; }
        InputChannelIndex TriggerChannel { get; set; }
        TelviRixInputSelection TriggerInput { get; set; }
        IDoubleSetting TriggerLevel { get; }
        LevelSlopeType LevelTriggerSlope { get; set; }
        double TriggerTimeout { get; set; }
    }
}
