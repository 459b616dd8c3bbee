/*
 * Trigger sources for multitone capture, from Signal at 0 to FreeRun at 3.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum MultitoneTriggerType
	{
		Signal,
		Generator,
		Level,
		FreeRun
	}
}
