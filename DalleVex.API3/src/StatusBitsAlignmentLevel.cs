/*
 * Explicit values do not follow declaration order: EbuR68 is 1 and SmpteRP155 is 2.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum StatusBitsAlignmentLevel
	{
		NotIndicated,
		SmpteRP155 = 2,
		EbuR68 = 1,
		Reserved = 3,
	}
}
