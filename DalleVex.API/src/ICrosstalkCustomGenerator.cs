namespace DalleVex.API
{
	/// <summary>
	/// Generator of the crosstalk (custom) measurement.
	/// </summary>
	public interface ICrosstalkCustomGenerator : ISineWithArbGenerator
	{
	}
}
