/*
 * Settings and results of a multitone analysis. The stimulus signal is chosen by name or loaded
 * from a file, and its definition can be read back. Results come as XY graphs and meter graphs,
 * several of them tone-based, and trigger, frequency correction, averaging and phase reference
 * settings shape the run. Filter settings come from the inherited weighting, lowpass and highpass
 * interfaces.
 */
using System;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
    public interface IMultitoneAnalyzerMeasurement : IBatchMeasurementWithAppend, ISaveAcquisitionToFileSettings, ISaveDataToWavFileSettings, INoiseWeightingMeasurement, ILowpassFilterMeasurement, IHighpassFilterMeasurement
    {

        IAnalogInputRanges AnalogInputRanges { get; }
        /// <summary>
        /// The names in this list are the values offered for MultitoneSignal, and
        /// MultitoneSignalDefinition exposes the details of a signal.
        /// </summary>
        string[] MultitoneSignalNames { get;  }
        string MultitoneSignal { get; set; }
        IMultitoneSignalDefinition MultitoneSignalDefinition { get; }
        void LoadMultitoneSignalFile(string fileName, bool replaceIfExists);
        /// <summary>
        /// The generator has its own signal list, selection, loading and definition members.
        /// </summary>
        IMultitoneGenerator Generator { get; }

        IXYGraph Level { get; }
        IXYGraph Gain { get; }
        IRelativeLevelXYGraph RelativeLevel { get; }
        IDeviationMeterGraph Deviation { get; }
        IXYGraph FFTSpectrum { get; }
        IXYGraph NoiseDensity { get; }
        IMeterGraph TotalRmsLevel { get; }
        IToneMeterGraph ToneRmsLevel { get; }
        IToneMeterGraph MaximumToneLevel { get; }
        IMeterGraph NoiseLevel { get; }
        IXYGraph TdPlusNSpectrum { get; }
        IRatioToneMeterGraph TotalDistortionPlusNoiseRatio { get; }
        IMeterGraph TotalDistortionPlusNoiseLevel { get; }
        IMeterGraph DCLevel { get; }
        IRatioToneMeterGraph SignalToNoiseRatio { get; }
        IXYGraph CrosstalkVsFrequency { get; }
        IToneCrosstalkMeterGraph ToneCrosstalk { get; }
        IXYGraph Phase { get; }
        IToneMeterGraph ToneInterchannelPhase { get; }
        IMeterGraph FrequencyShift { get; }
        IAcquiredWaveformGraph AcquiredWaveform { get; }

        /// <summary>
        /// Trigger group: TriggerType selects the mode, and the other members give its delay,
        /// signal-match criteria, level, timeout switch and value, and channel.
        /// </summary>
        MultitoneTriggerType TriggerType { get; set; }
        IDoubleSetting TriggerDelay { get; }
        IMultitoneSignalTrigger SignalTrigger { get; }
        IDoubleSetting TriggerLevel { get; }
        bool TriggerTimeoutEnabled { get; set; }
        double TriggerTimeout { get; set; }
        IDoubleSetting MaxFrequencyShift { get; }
        bool FrequencyCorrectionEnabled { get; set; }
        IDoubleSetting SkirtWidth { get; }

        InputChannelIndex TriggerChannel { get; set; }
        int Averages { get; set; }

        /// <summary>
        /// Here the phase reference is one channel for the whole measurement, unlike the per-input
        /// Get/Set pair of the recorder measurement.
        /// </summary>
        InputChannelIndex PhaseReferenceChannel { get; set; }

        /// <summary>
        /// These two obsolete members only warn on use, since no error flag is passed; their
        /// messages point to NoiseWeighting.
        /// </summary>
        [ObsoleteInVersion("4.0"), Obsolete("This property is obsolete.  Use NoiseWeighting instead.")]
        WeightingFilterType TdPlusNFilter { get; set; }
        [ObsoleteInVersion("4.0"), Obsolete("This property is obsolete.  Use NoiseWeighting Enabledinstead.")]
        bool TdPlusNFilterEnabled { get; set; }


        /// <summary>
        /// Error-level obsolete members: any use fails to compile.
        /// </summary>
        [ObsoleteInVersion("4.1"), Obsolete("This property is obsolete.  Use NoiseWeighting property instead.", true)]
        bool NoiseWeightingEnabled { get; set; }
        [ObsoleteInVersion("4.1"), Obsolete("This property is obsolete.  Use LowpassFilterType property instead.", true)]
        bool LowpassFilterFrequencyEnabled { get; set; }       
        [ObsoleteInVersion("4.1"), Obsolete("This property is obsolete.  Use HighpassFilterType property instead.", true)]
        bool HighpassFilterFrequencyEnabled { get; set; }
        
    }
}
