/*
 * PSIO serial format: I2S at 0, TDM at 1 or Custom at 2.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum PsioFormat
	{
		I2S,
		TDM,
		Custom
	}
}
