/*
 * PSIO data justification: Left at 0, Right at 1 or Custom at 2.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum PsioJustification
	{
		Left,
		Right,
		Custom
	}
}
