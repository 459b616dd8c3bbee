/*
 * Noise spectral shapes, with White as the default 0.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum NoiseShape
	{
		White,
		Pink,
		Iec,
		Bs
	}
}
