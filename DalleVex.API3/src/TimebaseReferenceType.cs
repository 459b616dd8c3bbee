/*
 * Internal is 0 and the default; XLR is 1 and BNC is 2.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum TimebaseReferenceType
	{
		Internal,

		XLR,

		BNC,
	}
}
