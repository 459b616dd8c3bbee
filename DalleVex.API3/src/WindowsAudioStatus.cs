using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Indicates the status of the Windows Vista audio device.
	/// </summary>
	[ComVisible(true)]
    public enum WindowsAudioStatus
    {
		/// <summary>
		/// Connected is zero, so an unset value reads as Connected.
		/// </summary>
		Connected,
		Disconnected,
		Error,
    }
}
