/*
 * PSIO master clock source is Internal, the default 0, or External.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum PSIOMasterClockSource
	{
		Internal,
		External
	}
}
