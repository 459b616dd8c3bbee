namespace DalleVex.API
{
	/// <summary>
	/// Settings of the Windows audio input.
	/// </summary>
	public interface IWindowsAudioInputSettings : IWindowsAudioSettings
	{
	}
}
