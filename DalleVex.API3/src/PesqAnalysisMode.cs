/*
 * PESQ analysis is Narrowband at 0 or Wideband at 1.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum PesqAnalysisMode
	{
		Narrowband,
		Wideband
	}
}
