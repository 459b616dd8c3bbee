namespace DalleVex.API
{
	/// <summary>
	/// Sequence step that sets the volume of a Windows audio output device.
	/// </summary>
	public interface ISetWindowsOutputDeviceVolumeStep : ISetWindowsDeviceVolumeStep
	{
	}
}
