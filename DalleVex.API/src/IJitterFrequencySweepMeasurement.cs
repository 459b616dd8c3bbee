using System;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
	/// <summary>
	/// Contains settings used to drive a jitter frequency sweep measurement on an <see cref="IApplication"/>.
	/// </summary>
	/// <seealso cref="IMeasurement" />
	public interface IJitterFrequencySweepMeasurement
		: ISteppedSweepMeasurement,
		INoiseWeightingMeasurement,
		ILowpassFilterMeasurement,
		IHighpassFilterMeasurement
	{
		/// <summary>
		/// Synthesizer waveform generator.
		/// </summary>
		IJitterFrequencySweepGenerator Generator { get; }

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
		/// Generator level graph
		/// </summary>
		IXYGraph Level { get; }

		/// <summary>
		/// Distortion ratio graph.
		/// </summary>
		IXYGraph ThdNRatio { get; }

		/// <summary>
		/// Distortion level graph.
		/// </summary>
		IXYGraph ThdNLevel { get; }

		/// <summary>
		/// Jitter deviation graph.
		/// </summary>
		IDeviationMeterGraph Deviation { get; }

		/// <summary>
		/// A jitter level relative to level graph.
		/// </summary>
		IRelativeLevelXYGraph RelativeLevel { get; }

		/// <summary>
		/// Phase graph.
		/// </summary>
		IXYGraph Phase { get; }

		/// <summary>
		/// Gain graph.
		/// </summary>
		IXYGraph Gain { get; }

		/// <summary>
		/// Total harmonic distortion ratio graph.
		/// </summary>
		IXYGraph ThdRatio { get; }

		/// <summary>
		/// Total harmonic distortion level graph.
		/// </summary>
		IXYGraph ThdLevel { get; }

		/// <summary>
		/// Distortion product ratio to level graph.
		/// </summary>
		IHarmonicXYGraph DistortionProductLevel { get; }

		/// <summary>
		/// Distortion product ratio to fundamental graph.
		/// </summary>
		IHarmonicXYGraph DistortionProductRatio { get; }

		/// <summary>
		/// SINAD graph.
		/// </summary>
		IXYGraph Sinad { get; }

		/// <summary>
		/// Settling parameters for the jitter frequency sweep measurement.
		/// </summary>
		IJitterFrequencySweepSettlingParametersCollection Settling { get; }

		/// <summary>
		/// Utilized reference channel for the jitter frequency sweep measurement.
		/// </summary>
		InputChannelIndex PhaseReferenceChannel { get; set; }

		/// <summary>
		/// Nested sweep settings of the jitter frequency sweep measurement.
		/// </summary>
		INestedSweepSettings NestedSweep { get; }

		/// <summary>
		/// The peak jitter level graph.
		/// </summary>
		IXYGraph PeakLevel { get; }

		/// <summary>
		/// The average jitter level graph.
		/// </summary>
		IXYGraph AvergeJitterLevel { get; }
	}
}
