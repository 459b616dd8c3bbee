using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Indicates how the Windows Vista audio device is to achieve peak scaling.
	/// </summary>
	[ComVisible(true)]
	public enum WindowsAudioScalingMode
	{
		/// <summary>
		/// Digital is zero and Analog one.
		/// </summary>
		Digital,
		Analog,
	}
}
