using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// The confidence level of the Transfer Function reference signal match.
	/// </summary>
	[ComVisible(true)]
	public enum TransferFunctionSignalMatchConfidence
	{
		/// <summary>
		/// High confidence that the corresponding Reference signal has a correlation greater than 99%. Measurement results can be relied on to be accurate.
		/// </summary>
		MatchHigh,
		/// <summary>
		/// Medium confidence that the corresponding Reference signal has a correlation greater than 95%. Measurement results are likely accurate.
		/// </summary>
		MatchMedium,
		/// <summary>
		/// Low confidence that the corresponding Reference signal has a correlation less than 95%. Measurement results may not be accurate.
		/// </summary>
		MatchLow,
	}
}
