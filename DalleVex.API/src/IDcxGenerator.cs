namespace DalleVex.API
{
	/// <summary>
	/// Generator of the DCX measurement.
	/// </summary>
	public interface IDcxGenerator : ISineWithArbGenerator
	{
	}
}
