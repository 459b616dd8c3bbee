namespace DalleVex.API
{
	/// <summary>
	/// Generator of the PESQ average measurement.
	/// </summary>
	public interface IPesqAverageGenerator : IGenerator
	{
	}
}
