namespace DalleVex.API
{
	/// <summary>
	/// Generator of the THD+N measurement.
	/// </summary>
	public interface IThdNGenerator : ISplitSineWithArbGenerator
	{
	}
}
