namespace DalleVex.API
{
	/// <summary>
	/// A sequence result that failed its limits.
	/// </summary>
	public interface IFailedSequenceResult : ISequenceResult
	{
	}
}
