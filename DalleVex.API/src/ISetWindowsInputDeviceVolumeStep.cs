namespace DalleVex.API
{
	/// <summary>
	/// Sequence step that sets the volume of a Windows audio input device.
	/// </summary>
	public interface ISetWindowsInputDeviceVolumeStep : ISetWindowsDeviceVolumeStep
	{
	}
}
