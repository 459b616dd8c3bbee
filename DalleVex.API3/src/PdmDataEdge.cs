/*
 * Data edge options, with BothLR at 0.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum PdmDataEdge
	{
		BothLR,
		BothRL,
		Rising,
		Falling
	}
}
