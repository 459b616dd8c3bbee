/*
 * Selects one of two current levels. Ccp4mA is 0, so it is the default value.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum MicCcpLevel
	{
		Ccp4mA,
		Ccp10mA
	}
}
