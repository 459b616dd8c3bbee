/*
 * Modulator order is Order4 at 0 or Order5 at 1.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum PdmModulatorOrder
	{
		Order4,
		Order5
	}
}
