namespace DalleVex.API
{
	/// <summary>
	/// Generator of the level and gain measurement.
	/// </summary>
	public interface ILevelAndGainGenerator : ISquareWithArbGenerator
	{
	}
}
