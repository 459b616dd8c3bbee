using DalleVex.API.Attributes;
using System;

namespace DalleVex.API
{
    /// <summary>
    /// Contains settings used to drive a jitter level sweep measurement on an <see cref="IApplication"/>.
    /// </summary>
    /// <seealso cref="IMeasurement"/>
    public interface IJitterLevelSweepMeasurement
        : ISteppedSweepMeasurement,
        INoiseWeightingMeasurement,
        ILowpassFilterMeasurement,
        IHighpassFilterMeasurement
    {
        /// <summary>
        /// Synthesizer waveform generator.
        /// </summary>
        IJitterLevelSweepGenerator Generator { get; }


        /// <summary>
        /// Enables or disables the application of a noise weighting filter. Obsolete.
        /// </summary>
        [ObsoleteInVersion("4.1")]
        [Obsolete("This property is obsolete.  Use NoiseWeighting property instead.", true)]
        bool NoiseWeightingEnabled { get; set; }

        /// <summary>
        /// Enables or disables the application of a lowpass filter.
        /// </summary>
        [ObsoleteInVersion("4.1")]
        [Obsolete("This property is obsolete.  Use LowpassFilterType property instead.", true)]
        bool LowpassFilterFrequencyEnabled { get; set; }

        /// <summary>
        /// Enables or disables the application of a highpass filter.
        /// </summary>
        [ObsoleteInVersion("4.1")]
        [Obsolete("This property is obsolete.  Use HighpassFilterType property instead.", true)]
        bool HighpassFilterFrequencyEnabled { get; set; }

        /// <summary>
        /// Total harmonic distortion ratio graph.
        /// </summary>
        IXYGraph ThdRatio { get; }

        /// <summary>
        /// Total harmonic distortion level graph.
        /// </summary>
        IXYGraph ThdLevel { get; }

        /// <summary>
        /// Distortion ratio graph.
        /// </summary>
        IXYGraph ThdNRatio { get; }

        /// <summary>
        /// Distortion level graph.
        /// </summary>
        IXYGraph ThdNLevel { get; }

        /// <summary>
        /// Generator level graph.
        /// </summary>
        IXYGraph Level { get; }

        /// <summary>
        /// Gain graph.
        /// </summary>
        IXYGraph Gain { get; }

        /// <summary>
        /// Amplifier linearity graph.
        /// </summary>
        ILinearityXYGraph Linearity { get; }

        /// <summary>
		/// Total harmonic distortion ratio vs measured generator output level graph.
		/// </summary>
		[Obsolete("This property is obsolete", true)]
        [ObsoleteInVersion("4.4")]
        IXYGraph ThdRatioVsMeasuredLevel { get; }

        /// <summary>
		/// Total harmonic distortion level vs measured generator output level graph.
		/// </summary>
		[Obsolete("This property is obsolete", true)]
        [ObsoleteInVersion("4.4")]
        IXYGraph ThdLevelVsMeasuredLevel { get; }

        /// <summary>
		/// Distortion ratio vs measured generator output level graph.
		/// </summary>
		[Obsolete("This property is obsolete", true)]
        [ObsoleteInVersion("4.4")]
        IXYGraph ThdNRatioVsMeasuredLevel { get; }

        /// <summary>
		/// Distortion level vs measured generator output level graph.
		/// </summary>
		[Obsolete("This property is obsolete", true)]
        [ObsoleteInVersion("4.4")]
        IXYGraph ThdNLevelVsMeasuredLevel { get; }

        /// <summary>
        /// SINAD graph.
        /// </summary>
        IXYGraph Sinad { get; }

        /// <summary>
        /// Distortion product ratio to fundamental graph.
        /// </summary>
        IHarmonicXYGraph DistortionProductRatio { get; }

        /// <summary>
        /// Distortion product ratio to level graph.
        /// </summary>
        IHarmonicXYGraph DistortionProductLevel { get; }

        /// <summary>
        /// Peak jitter level graph.
        /// </summary>
        IXYGraph PeakLevel { get; }

        /// <summary>
        /// Average jitter level graph.
        /// </summary>
        IXYGraph AvergeJitterLevel { get; }

        /// <summary>
        /// Settling parameters for the measurement.
        /// </summary>
        IJitterLevelSweepSettlingParametersCollection Settling { get; }

        /// <summary>
        /// Filter tuning mode for measurement.
        /// </summary>
        [Obsolete("This property is obsolete.  Use NotchTuningMode instead", false)]
        [ObsoleteInVersion("4.2")]
        FilterTuningType FilterTuningMode { get; set; }

        /// <summary>
        /// Gets or sets the notch filter tuning mode.
        /// </summary>
        FilterTuningType NotchTuningMode { get; set; }

        /// <summary>
        /// Gets the notch filter frequency setting.
        /// </summary>
        IDoubleSetting NotchFilterFrequency { get; }

        /// <summary>
        /// Nested sweeping settings for the measurement.
        /// </summary>
        INestedSweepSettings NestedSweep { get; }

    }
}
