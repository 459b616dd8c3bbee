using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Indicates the type of the length to use for a sine burst.
	/// </summary>
	[ComVisible(true)]
	public enum SineBurstLengthType
	{
		/// <summary>
		/// Cycles is zero, so an unset value means a length in cycles.
		/// </summary>
		Cycles,
		Seconds,
	}
}
