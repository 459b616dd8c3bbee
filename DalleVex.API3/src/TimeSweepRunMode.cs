using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Indicates the time sweep run mode.
	/// </summary>
	[ComVisible(true)]
	public enum TimeSweepRunMode
	{
		/// <summary>
		/// Fixed is zero and RunUntilStop one.
		/// </summary>
		Fixed,
		RunUntilStop,
	}
}
