/*
 * Undefined is -1, below every other member, so the default value 0 is Mode0.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum StatusBitsMultichannelMode
	{
		Undefined = -1,
		Mode0,
		Mode1,
		Mode2,
		Mode3,
		UserDefined = 7,
		Reserved = 15,
	}
}
