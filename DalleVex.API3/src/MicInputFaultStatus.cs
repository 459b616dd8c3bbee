/*
 * Reports the mic input fault state. Okay is 0, so a default value reads as no fault.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum MicInputFaultStatus
	{
		Okay,
		MicInputCh1Fault,
		MicInputCh2Fault
	}
}
