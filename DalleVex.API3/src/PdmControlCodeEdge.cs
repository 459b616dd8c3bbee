/*
 * Clock edge for PDM control codes, with Both as the default 0.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum PdmControlCodeEdge
	{
		Both,
		Rising,
		Falling
	}
}
