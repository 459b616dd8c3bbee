/*
 * Bits20 is 0 and the default; Bits24 is 1.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum StatusBitsWordLength
	{
		Bits20,
		Bits24,
	}
}
