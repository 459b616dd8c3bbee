/*
 * Zero-based serial data lines, with DataLine1 at 0 and DataLine4 at 3.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum SerialDataLine
	{
		DataLine1,
		DataLine2,
		DataLine3,
		DataLine4
	}
}
