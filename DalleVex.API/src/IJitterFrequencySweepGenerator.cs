using DalleVex.API.Attributes;

namespace DalleVex.API
{
	/// <summary>
	/// Contains settings used to drive a jitter frequency sweep measurement on an <see cref="IApplication"/>.
	/// </summary>
	public interface IJitterFrequencySweepGenerator : IBatchSquareWithArbGenerator, IBatchSineGenerator, IGenerator, IArbitraryGenerator, IWaveformGenerator, ISplitSineGenerator, ISineBurstGenerator
	{
		/// <summary>
		/// Synthesizer start frequency for jitter frequency sweep.
		/// </summary>
		IDoubleSetting StartFrequency { get; }

		/// <summary>
		/// Synthesizer stop frequency for jitter frequency sweep.
		/// </summary>
		IDoubleSetting StopFrequency { get; }

		/// <summary>
		/// Settings for sweep start, stop and point spacing for a jitter frequency sweep.
		/// </summary>
		ISweepParameters SweepParameters { get; }

		/// <summary>
		/// Gets a <see cref="IJitterGeneratorSettings"/> that represents settings used to drive jitter synthesizer.
		/// </summary>
		IJitterGeneratorSettings JitterGeneratorSettings { get; }

		/// <summary>
		/// Noise shape for a noise burst sweep.
		/// </summary>
		NoiseShape NoiseShape { get; set; }


	}
}
