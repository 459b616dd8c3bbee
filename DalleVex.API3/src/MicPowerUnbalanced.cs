/*
 * Power options for an unbalanced mic input, with None at 0 and Dcv at 2.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum MicPowerUnbalanced
	{
		None,
		Ccp,
		Dcv
	}
}
