/*
 * Signal routed to the PSIO monitor.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum PsioMonitorSignal
	{
		Off,
		/// <summary>
		/// Off is 0, so DataLine1 is 1 here but 0 in SerialDataLine.
		/// </summary>
		DataLine1,
		DataLine2,
		DataLine3,
		DataLine4,
		MasterClock,
		BitClock,
		ChannelClock,
		FrameClock
	}
}
