using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Indicates how the time window is determined.
	/// </summary>
	[ComVisible(true)]
	public enum TimeWindowType
	{
		/// <summary>
		/// TrackPeak is zero, so an unset value tracks the peak.
		/// </summary>
		TrackPeak,
		Fixed,
	}
}
