/*
 * Residual display magnification: None at 0, then x1 through x100K at 1 to 6.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum ResidualDisplay
	{
		None,
		x1,
		x10,
		x100,
		x1K,
		x10K,
		x100K
	}
}
