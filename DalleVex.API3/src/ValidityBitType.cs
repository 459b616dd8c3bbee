/*
 * Auto is 0 and the default; Valid is 1 and Invalid is 2.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum ValidityBitType
	{
		Auto,

		Valid,

		Invalid,

		
	}
}
