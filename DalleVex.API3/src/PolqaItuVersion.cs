/*
 * POLQA version choice, with Polqa_1_1 at 0 as the default.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum PolqaItuVersion
	{
		Polqa_1_1,
		Polqa_2_4
	}
}
