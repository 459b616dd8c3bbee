namespace DalleVex.API
{
	/// <summary>
	/// A data trace of a statistics meter result.
	/// </summary>
	public interface IStatisticsMeterDataTrace : IMeterDataFromXyTrace
	{
	}
}
