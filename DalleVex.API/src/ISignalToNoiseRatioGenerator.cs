namespace DalleVex.API
{
	/// <summary>
	/// Generator of the signal-to-noise ratio measurement.
	/// </summary>
	public interface ISignalToNoiseRatioGenerator : IBatchSplitSineWithArbGenerator
	{
	}
}
