/*
 * PDM output frequency is scaled by a fixed rate (0) or the decimated rate (1). FixedRate is 0
 * here but 1 in ScaleDigitalOutputFreqBy.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum ScalePdmOutputFreqBy
	{
		FixedRate,
		DecimatedRate
	}
}
