namespace DalleVex.API
{
	/// <summary>
	/// Generator of the frequency measurement.
	/// </summary>
	public interface IFrequencyGenerator : ISquareWithArbGenerator
	{
	}
}
