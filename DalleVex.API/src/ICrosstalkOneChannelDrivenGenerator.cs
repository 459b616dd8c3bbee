namespace DalleVex.API
{
	/// <summary>
	/// Generator of the crosstalk (one channel driven) measurement.
	/// </summary>
	public interface ICrosstalkOneChannelDrivenGenerator : ISineWithArbGenerator
	{
	}
}
