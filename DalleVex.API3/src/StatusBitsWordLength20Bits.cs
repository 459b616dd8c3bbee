/*
 * Values 0–6 skip 3, Bits17 is 6 and so sits above Bits20 at 5, and Reserved is 255.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum StatusBitsWordLength20Bits
	{
		NotIndicated,
		Bits16 = 1,
		Bits18 = 2,
		Bits19 = 4,
		Bits20 = 5,
		Bits17 = 6,
		Reserved = 0xff,
	}
}
