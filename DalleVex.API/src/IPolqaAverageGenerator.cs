namespace DalleVex.API
{
	/// <summary>
	/// Generator of the POLQA average measurement.
	/// </summary>
	public interface IPolqaAverageGenerator : IGenerator
	{
	}
}
