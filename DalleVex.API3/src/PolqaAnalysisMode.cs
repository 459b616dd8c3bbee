/*
 * POLQA bandwidth from Narrowband at 0 to SuperWideband at 2. Unlike PesqAnalysisMode, it has a
 * third member.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum PolqaAnalysisMode
	{
		Narrowband,
		Wideband,
		SuperWideband
	}
}
