/*
 * Picks the mic input connector. Unbalanced is 0 and CcpSelfTest is 2.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum MicInputConnectorType
	{
		Unbalanced,
		Balanced,
		CcpSelfTest
	}
}
