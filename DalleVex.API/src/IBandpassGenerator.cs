namespace DalleVex.API
{
	/// <summary>
	/// Generator of the bandpass level measurement.
	/// </summary>
	public interface IBandpassGenerator : ISquareWithArbGenerator
	{
	}
}
