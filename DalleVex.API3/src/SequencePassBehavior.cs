/*
 * On pass, the sequence ends (0), waits for the next device (1) or restarts automatically (2).
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum SequencePassBehavior
	{
		EndSequence,
		WaitForNextDevice,
		AutomaticallyRestartSequence
	}
}
