/*
 * Phase mode, with Difference at 0 and Excess at 3.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum PhaseMode
	{
		Difference,
		Absolute,
		AbsWrapped,
		Excess
	}
}
