/*
 * Channel assignment patterns for outputs, with Default at 0.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum OutputChannelAssignments
	{
		Default,
		InverseDefault,
		AllChA,
		AllChB
	}
}
