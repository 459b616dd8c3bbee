/*
 * Rising is 0 and the default edge; Falling is 1.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum SyncEdge
	{
		Rising,

		Falling,
	}
}
