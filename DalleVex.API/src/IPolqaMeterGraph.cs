namespace DalleVex.API
{
	/// <summary>
	/// Meter of a POLQA result.
	/// </summary>
	public interface IPolqaMeterGraph : IMeterGraph
	{
	}
}
