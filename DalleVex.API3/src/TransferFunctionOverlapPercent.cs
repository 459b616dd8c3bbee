using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Indicates the amount of overlap used when calculating time segments for in a transfer function measurement.
	/// </summary>
	[ComVisible(true)]
	public enum TransferFunctionOverlapPercent
	{
		/// <summary>
		/// Values are positional zero to five, not percentages; for example, Overlap50 is three.
		/// </summary>
		Overlap0,
		Overlap25,
		Overlap33,
		Overlap50,
		Overlap67,
		Overlap75,
	}
}
