/*
 * Power amp fault state. Okay is 0, so a default value reports no fault.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum PowerAmpFaultStatus
	{
		Okay,
		DriverProtect,
		DriverOvl,
		DriverTemp
	}
}
