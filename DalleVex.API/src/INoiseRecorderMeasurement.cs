/*
 * Records noise level over time. The base interfaces add batch runs with append, saving to file
 * and WAV, and weighting, lowpass and highpass filters. This interface adds a generator, input
 * ranges, sweep time, reading rate, input bandwidth and two level-versus-time graphs.
 */
using System;
using DalleVex.API.Attributes;
using DalleVex.API;

namespace DalleVex.API
{
    public interface INoiseRecorderMeasurement: IBatchMeasurementWithAppend, ISaveAcquisitionToFileSettings, ISaveDataToWavFileSettings, INoiseWeightingMeasurement, ILowpassFilterMeasurement, IHighpassFilterMeasurement
    {
        INoiseRecorderGenerator Generator { get; }
        IAnalogInputRanges AnalogInputRanges { get; }
        IDoubleSetting SweepTime { get; }
        /// <summary>
        /// These are the same error-level obsolete filter switches as in the other recorder, and
        /// using any of them stops compilation.
        /// </summary>
        [ObsoleteInVersion("4.1"), Obsolete("This property is obsolete.  Use NoiseWeighting property instead.", true)]
        bool NoiseWeightingEnabled { get; set; }
        [ObsoleteInVersion("4.1"), Obsolete("This property is obsolete.  Use LowpassFilterType property instead.", true)]
        bool LowpassFilterFrequencyEnabled { get; set; }
        [ObsoleteInVersion("4.1"), Obsolete("This property is obsolete.  Use HighpassFilterType property instead.", true)]
        bool HighpassFilterFrequencyEnabled { get; set; }
        /// <summary>
        /// Uses the same MeasurementRecorderReadingRate type as IMeasurementRecorderMeasurement.
        /// </summary>
        MeasurementRecorderReadingRate ReadingRate { get; set; }
        IXYGraph RmsLevelVsTime { get; }
        IXYGraph RmsLevelAcPlusDcVsTime { get; }
        SignalAnalyzerBandwidthType AnalogInputBandwidth { get; set; }
    }
}
