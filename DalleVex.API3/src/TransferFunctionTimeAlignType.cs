using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// The time alignment type to use to process the Transfer Function measurement.
	/// </summary>
    [ComVisible(true)]
	public enum TransferFunctionTimeAlignType
	{
		/// <summary>
		/// Time alignment is relative to the reference signal.
		/// </summary>
		RelativeToReference,
		/// <summary>
		/// Time alignment is relative to the measured channel signal. 
		/// </summary>
		RelativeToChannel,
		/// <summary>
		/// No time alignment.
		/// </summary>
		None,
	}
}
