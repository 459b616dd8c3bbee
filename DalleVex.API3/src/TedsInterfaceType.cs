/*
 * Auto is 0 and the default; the three interfaces follow at 1–3.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum TedsInterfaceType
	{
		Auto,

		TelviRix517,

		TelviRix1701,

		MicPowerModule,
	}
}
