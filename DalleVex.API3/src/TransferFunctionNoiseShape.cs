using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Indicates the noise shape used by the sipgnal generator in transfer function measurements.
	/// </summary>
	[ComVisible(true)]
	public enum TransferFunctionNoiseShape
	{
		/// <summary>
		/// White is zero and Pink one.
		/// </summary>
		White,
		Pink,
	}
}
