namespace DalleVex.API
{
	/// <summary>
	/// Graph of the POLQA average results per file.
	/// </summary>
	public interface IPolqaAverageXYGraph : IXYGraph
	{
	}
}
