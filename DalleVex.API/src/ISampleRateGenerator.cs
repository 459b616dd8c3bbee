namespace DalleVex.API
{
	/// <summary>
	/// Generator of the sample rate measurement.
	/// </summary>
	public interface ISampleRateGenerator : ISineWithArbGenerator
	{
	}
}
