namespace DalleVex.API
{
	/// <summary>
	/// Sequence step that waits for the digital sync delay.
	/// </summary>
	public interface IDigitalSyncDelayStep : IDelayStep
	{
	}
}
