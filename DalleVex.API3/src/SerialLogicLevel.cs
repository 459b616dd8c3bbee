/*
 * Serial logic levels, lowest voltage first: V1p8 at 0, V2p5 at 1, V3p3 at 2.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum SerialLogicLevel
	{
		V1p8,
		V2p5,
		V3p3
	}
}
