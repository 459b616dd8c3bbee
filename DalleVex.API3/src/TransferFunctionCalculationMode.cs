using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Indicates the mode used to calculate a transfer function between two signals.
	/// </summary>
	[ComVisible(true)]
	public enum TransferFunctionCalculationMode
	{
		/// <summary>
		/// H1 is zero, H2 one and MagnitudeOnly two.
		/// </summary>
		H1,
		H2,
		MagnitudeOnly,
	}
}
