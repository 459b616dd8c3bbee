namespace DalleVex.API
{
	/// <summary>
	/// The sequence results that failed their limits.
	/// </summary>
	public interface IFailedSequenceResultCollection : ISequenceSignalPathResultCollection
	{
	}
}
