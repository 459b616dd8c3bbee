/*
 * Two values: Mode0 is 0 and the default, and Reserved is 1.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum StatusBitsChannelStatusMode
	{
		Mode0,
		Reserved = 1,
	}
}
