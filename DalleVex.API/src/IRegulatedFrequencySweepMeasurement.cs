using DalleVex.API.Attributes;
using System;

namespace DalleVex.API
{
    /// <summary>
    /// A regulated frequency sweep measurement
    /// </summary>
    public interface IRegulatedFrequencySweepMeasurement : ISteppedSweepMeasurement, INoiseWeightingMeasurement, ILowpassFilterMeasurement, IHighpassFilterMeasurement
    {

        /// <summary>
        /// Reaches a target PSR test result by incrementing the amplitude at specified parameters as part of each frequency step
        /// 
        /// </summary>
        IRegulatedFrequencySweepGenerator Generator { get; }

        /// <summary>
        /// Optionally, enables or disables the noise weighting filter.  This property is deprecated and is replaced by NoiseWeighting.
        /// </summary>
        [Obsolete("This property is obsolete.  Use NoiseWeighting property instead.", true)]
        [ObsoleteInVersion("4.1")]
        bool NoiseWeightingEnabled { get; set; }

        /// <summary>
        /// Optionally, enables or disables the low pass filter for the signal.  This property is deprecated and is replaced by LowpassFilterType
        /// </summary>
        [Obsolete("This property is obsolete.  Use LowpassFilterType property instead.", true)]
        [ObsoleteInVersion("4.1")]
        bool LowpassFilterFrequencyEnabled { get; set; }
        /// <summary>
        /// Provides access to apply a high pass filter to the measured signal.  This property is deprecated and is replaced by HighpassFilterType
        /// </summary>
        [Obsolete("This property is obsolete.  Use HighpassFilterType property instead.", true)]
        [ObsoleteInVersion("4.1")]
        bool HighpassFilterFrequencyEnabled { get; set; }

        /// <summary>
        /// Gets the level meter
        /// </summary>
        IXYGraph Level { get; }
        /// <summary>
        /// Gets the level AC + DC meter
        /// </summary>
        IXYGraph RmsLevelAcPlusDc { get; }
        /// <summary>
        /// Gets the THD+N level meter
        /// </summary>
        IXYGraph ThdNLevel { get; }
        /// <summary>
        /// Gets the THD+N Ratio meter
        /// </summary>
        IXYGraph ThdNRatio { get; }
        /// <summary>
        /// Gets the generator level meter
        /// </summary>
        IXYGraph GeneratorLevel { get; }
        /// <summary>
        /// Available settling parameters that can be used to wait for certain meters to be within a certain percentage or limit before continuing the measurement or an acquisition.
        /// </summary>
        IRegulatedFrequencySweepSettlingParametersCollection Settling { get; }

        /// <summary>
        /// Gets the maximum permitted peak applied to calibrate the device
        /// </summary>
        [Obsolete("This property is obsolete. Use RegulationSettings.StartValue or RegulationSettings.StopValue instead.", true)]
        [ObsoleteInVersion("4.4")]
        IDoubleSetting MaximumGeneratorAmplitude { get; }

        /// <summary>
        /// Gets or sets the channel to measure when acquiring a reading
        /// </summary>
        [Obsolete("This property is obsolete. Use RegulationSettings.TargetChannel instead.")]
        [ObsoleteInVersion("4.4")]
        InputChannelIndex MeasuredThdNChannel { get; set; }

        /// <summary>
        /// Gets or sets the measured level channel to measure
        /// </summary>
        [Obsolete("This property is obsolete. Use RegulationSettings.TargetChannel and RegulationSettings.MeasureAllChannels instead.")]
        [ObsoleteInVersion("4.4")]
        MeasuredInputChannelIndex MeasuredLevelChannel { get; set; }

        /// <summary>
        /// Gets the THD+N setting to search for
        /// </summary>
        [Obsolete("This property is obsolete. Use RegulationSettings.TargetValue instead.", true)]
        [ObsoleteInVersion("4.4")]
        IDoubleSetting TargetThdN { get; }

        /// <summary>
        /// Gets the level tolerance when setting the generator to an initial level based on the target level
        /// </summary>
        [Obsolete("This property is obsolete", true)]
        [ObsoleteInVersion("4.0")]
        IDoubleSetting GeneratorTolerance { get; }
        /// <summary>
        /// Gets the level tolerance when setting the generator to an initial level based on the target level
        /// </summary>
        [Obsolete("This property is obsolete", true)]
        [ObsoleteInVersion("4.0")]
        IDoubleSetting MeasuredLevelTolerance { get; }
        /// <summary>
        /// Gets the level to search for
        /// </summary>
        [Obsolete("This property is obsolete. Use RegulationSettings.TargetValue instead.", true)]
        [ObsoleteInVersion("4.4")]
        IDoubleSetting TargetLevel { get; }

        /// <summary>
        /// Sets the operation mode of when checking whether the result the sweep RegulationSettings.TargetValue
        /// </summary>
        [Obsolete("This property is obsolete. Use RegulationSettings.TargetType instead.", true)]
        [ObsoleteInVersion("4.4")]
        RegulatedFrequencySweepMode Mode { get; set; }

        /// <summary>
        /// Settings for providing a regulation at specified steps including what to
        /// target as the result.
        /// </summary>
        IRegulatedFrequencySweepRegulationSettings RegulationSettings { get; }

    }


}
