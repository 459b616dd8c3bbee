using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Indicates waveform type to use for reference.
	/// </summary>
	[ComVisible(true)]
	public enum TransferFunctionWaveformType
	{
		/// <summary>
		/// Noise is zero and File one.
		/// </summary>
		Noise,
		File,
	}
}
