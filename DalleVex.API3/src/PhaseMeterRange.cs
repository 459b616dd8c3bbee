/*
 * Display range for the phase meter, with ZeroTo360 as the default 0.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum PhaseMeterRange
	{
		ZeroTo360,
		Minus90To270,
		Minus180To180
	}
}
