/*
 * Settling algorithm is Flat at 0 or Average at 1.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum SettlingAlgorithm
	{
		Flat,
		Average
	}
}
