/*
 * Output level is Fixed at 0 or Custom at 1.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum OutputLevelType
	{
		Fixed,
		Custom
	}
}
