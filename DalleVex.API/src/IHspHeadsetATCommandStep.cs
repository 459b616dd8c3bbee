namespace DalleVex.API
{
	/// <summary>
	/// Sequence step that sends an AT command as the HSP headset.
	/// </summary>
	public interface IHspHeadsetATCommandStep : IATCommandStep
	{
	}
}
