namespace DalleVex.API
{
	/// <summary>
	/// Generator of the level ratio measurement.
	/// </summary>
	public interface ILevelRatioGenerator : ISineWithArbGenerator
	{
	}
}
