/*
 * Two-value COM-visible enum: Consumer is 0 and the default, and Professional is 1.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum StatusBitsApplication
	{
		Consumer,

		Professional,
	}
}
