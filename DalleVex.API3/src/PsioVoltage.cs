/*
 * PSIO logic voltage, listed from high to low with ThreePointThree at 0 and Custom at 4.
 * SerialLogicLevel lists its levels from low to high.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum PsioVoltage
	{
		ThreePointThree,
		TwoPointFive,
		OnePointEight,
		OnePointTwo,
		Custom
	}
}
