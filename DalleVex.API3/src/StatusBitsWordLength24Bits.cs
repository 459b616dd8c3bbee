/*
 * Follows the 20-bit enum's value pattern: Bits24 is 5, Bits21 is 6, Reserved 255.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum StatusBitsWordLength24Bits
	{
		NotIndicated,
		Bits20 = 1,
		Bits22 = 2,
		Bits23 = 4,
		Bits24 = 5,
		Bits21 = 6,
		Reserved = 0xff,
	}
}
