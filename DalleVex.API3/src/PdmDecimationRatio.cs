/*
 * Decimation ratios stored as positions 0 to 44, starting with X1 at 0.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum PdmDecimationRatio
	{
		X1,
		X3,
		X4,
		X6,
		X8,
		/// <summary>
		/// X8p33 takes 5. The ratio lives only in the name: X16 is 9 here but 0 in
		/// PdmInterpolationRatio.
		/// </summary>
		X8p33,
		X10,
		X12,
		X15,
		X16,
		X17,
		X19,
		X21,
		X24,
		X25,
		X31,
		X32,
		X33,
		X37,
		X42,
		X46,
		X48,
		X50,
		X62,
		X64,
		X66,
		X75,
		X85,
		X96,
		X100,
		X125,
		X128,
		X150,
		X192,
		X200,
		X250,
		X256,
		X300,
		X384,
		X400,
		X500,
		X512,
		X600,
		X768,
		X800
	}
}
