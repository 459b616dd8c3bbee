using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Indicates the type of the sweep step.
	/// </summary>
	[ComVisible(true)]
	public enum SweepStepType
	{
		/// <summary>
		/// Log is zero, so an unset value selects a logarithmic step.
		/// </summary>
		Log,
		Lin,
		Custom,
		ISO_R,
	}
}
