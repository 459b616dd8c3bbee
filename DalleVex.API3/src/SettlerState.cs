/*
 * Settling state. NotSettled is 0, so a default value reads as not settled.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum SettlerState
	{
		NotSettled,
		Settled,
		Timeout,
		NotMeasured
	}
}
