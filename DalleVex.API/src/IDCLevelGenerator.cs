namespace DalleVex.API
{
	/// <summary>
	/// Generator of the DC level measurement.
	/// </summary>
	public interface IDCLevelGenerator : ISineWithArbGenerator
	{
	}
}
