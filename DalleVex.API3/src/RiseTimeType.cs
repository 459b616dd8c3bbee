/*
 * Rise time choice, with Minimum at 0.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum RiseTimeType
	{
		Minimum,
		CableSim,
		Custom
	}
}
