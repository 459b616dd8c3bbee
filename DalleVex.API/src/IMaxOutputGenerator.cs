namespace DalleVex.API
{
	/// <summary>
	/// Contains settings used to generate a signal during a maximum output measurement.
	/// </summary>
	public interface IMaxOutputGenerator : IBatchSineGenerator, IGenerator, ISplitSineGenerator, IWaveformGenerator
	{
		/// <summary>
		/// Perform maximum output for one channel.
		/// </summary>
		SplitSineGeneratorType Type { get; }
	}
}
