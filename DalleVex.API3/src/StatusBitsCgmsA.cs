/*
 * Covers all four values 0–3, declared out of numeric order: Unused is 2 and OneCopyPermitted is
 * 1.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum StatusBitsCgmsA
	{
		CopyPermitted,
		Unused = 2,
		OneCopyPermitted = 1,
		CopyNotPermitted = 3,
	}
}
