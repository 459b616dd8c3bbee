namespace DalleVex.API
{
	/// <summary>
	/// Generator of the modulated noise measurement.
	/// </summary>
	public interface IModulatedNoiseGenerator : ISineGenerator
	{
	}
}
