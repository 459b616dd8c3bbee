/*
 * Reliable is 0 and the default; Unreliable is 1.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum StatusBitsReliability
	{
		Reliable,
		Unreliable,
	}
}
