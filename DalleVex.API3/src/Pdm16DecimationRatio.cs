/*
 * Five decimation ratios stored as positions 0 to 4. X32 is 0 and X512 is 4, so the value is not
 * the ratio.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum Pdm16DecimationRatio
	{
		X32,
		X64,
		X128,
		X256,
		X512
	}
}
