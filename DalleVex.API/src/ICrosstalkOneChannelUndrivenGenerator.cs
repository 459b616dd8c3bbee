namespace DalleVex.API
{
	/// <summary>
	/// Generator of the crosstalk (one channel undriven) measurement.
	/// </summary>
	public interface ICrosstalkOneChannelUndrivenGenerator : IBatchSineGenerator
	{
	}
}
