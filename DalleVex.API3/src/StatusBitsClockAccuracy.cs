/*
 * Level2 is 0, so default(StatusBitsClockAccuracy) is Level2, not Level1.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum StatusBitsClockAccuracy
	{
		Level1 = 1,
		Level2 = 0,
		Level3 = 2,
		Reserved = 3,
	}
}
