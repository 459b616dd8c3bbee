/*
 * PSIO monitor source is Tx at 0 or Rx at 1.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum PsioMonitorSource
	{
		Tx,
		Rx
	}
}
