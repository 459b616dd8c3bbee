/*
 * Custom serial data is LeftJustified at 0 or RightJustified at 1.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum SerialCustomDataJustification
	{
		LeftJustified,
		RightJustified
	}
}
