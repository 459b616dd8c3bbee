/*
 * A noise measurement that takes weighting, lowpass and highpass filters from its base interfaces.
 * It adds input ranges, acquisition and delay times and a noise generator. Its results are two
 * meter graphs, one for level and one for AC plus DC RMS level.
 */
using System;
using DalleVex.API.Attributes;
using DalleVex.API;

namespace DalleVex.API
{
    public interface INoiseMeasurement: IMeasurement, INoiseWeightingMeasurement, ILowpassFilterMeasurement, IHighpassFilterMeasurement
    {
        IAnalogInputRanges AnalogInputRanges { get; }
        /// <summary>
        /// Error-level obsolete switches: any use fails to compile, and each message names the
        /// inherited replacement.
        /// </summary>
        [ObsoleteInVersion("4.1"), Obsolete("This property is obsolete.  Use NoiseWeighting property instead.", true)]
        bool NoiseWeightingEnabled { get; set; }
        [ObsoleteInVersion("4.1"), Obsolete("This property is obsolete.  Use LowpassFilterType property instead.", true)]
        bool LowpassFilterFrequencyEnabled { get; set; }
        [ObsoleteInVersion("4.1"), Obsolete("This property is obsolete.  Use HighpassFilterType property instead.", true)]
        bool HighpassFilterFrequencyEnabled { get; set; }
        IMeterGraph Level { get; }
        IMeterGraph RmsLevelAcPlusDc { get; }
        /// <summary>
        /// Both times are IDoubleSetting objects, so they are changed through that object and not
        /// by assignment.
        /// </summary>
        IDoubleSetting AcquisitionTime { get; }
        IDoubleSetting DelayTime { get; }
        INoiseGenerator Generator { get; }
    }
}
