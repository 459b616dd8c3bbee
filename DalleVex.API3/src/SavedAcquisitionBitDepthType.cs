/*
 * Saved acquisition bit depth: BitDepth16 at 0, BitDepth24 at 1 and BitDepthAuto at 2. The default
 * is 16-bit, not Auto.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum SavedAcquisitionBitDepthType
	{
		BitDepth16,
		BitDepth24,
		BitDepthAuto
	}
}
