/*
 * Power options for a balanced mic input. None is 0, so an unset value means no power.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum MicPowerBalanced
	{
		None,
		Phantom
	}
}
