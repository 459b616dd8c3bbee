/*
 * Interpolation ratios numbered 0 to 32, with X16 first and X800 last. Members that share names
 * with PdmDecimationRatio have different numbers.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum PdmInterpolationRatio
	{
		X16,
		X17,
		X21,
		X24,
		X25,
		X32,
		X33,
		X37,
		X42,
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
