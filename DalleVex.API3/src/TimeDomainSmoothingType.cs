/*
 * Integers are indices, not milliseconds: Smooth1ms is 0, Smooth100ms is 6, and Smooth5000ms is
 * 11.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum TimeDomainSmoothingType
	{
		Smooth1ms,

		Smooth2ms,

		Smooth5ms,

		Smooth10ms,

		Smooth20ms,

		Smooth50ms,

		Smooth100ms,

		Smooth200ms,

		Smooth500ms,

		Smooth1000ms,

		Smooth2000ms,

		Smooth5000ms,
	}
}
