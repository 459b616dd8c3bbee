/*
 * Normalize at 0 or Invert at 1.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum NormalizationMode
	{
		Normalize,
		Invert
	}
}
