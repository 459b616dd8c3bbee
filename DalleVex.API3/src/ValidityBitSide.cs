/*
 * A is 0 and the default; B is 1.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum ValidityBitSide
	{
		A,

		B,
	}
}
