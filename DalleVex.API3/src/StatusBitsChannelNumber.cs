/*
 * Implicit numbering makes each member's integer equal to its number: DontCare is 0, Number1 is 1,
 * and so on up to Number15 at 15.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum StatusBitsChannelNumber
	{
		DontCare,
		Number1,
		Number2,
		Number3,
		Number4,
		Number5,
		Number6,
		Number7,
		Number8,
		Number9,
		Number10,
		Number11,
		Number12,
		Number13,
		Number14,
		Number15,
	}
}
