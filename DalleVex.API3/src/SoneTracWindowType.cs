using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Options for analysis window type.
	/// </summary>
	[ComVisible(true)]
	public enum SoneTracWindowType
	{
		/// <summary>
		/// Hanning is zero, so an unset value selects the Hanning window.
		/// </summary>
		Hanning,
		Tukey,
    }
}
