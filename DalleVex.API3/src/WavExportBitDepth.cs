using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Indicates the bit depth to use when exporting a file in the .wav format.
	/// </summary>
	[ComVisible(true)]
    public enum WavExportBitDepth
    {
		/// <summary>
		/// Values are zero to two, not bit counts; BitDepth24 is one.
		/// </summary>
		BitDepth16,
		BitDepth24,
		BitDepth32,
    }
}
