/*
 * Seven explicit values declared out of numeric order; NotIndicated, at 0, is the default, and
 * Reserved is 15.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum StatusBitsUserBitsManagement
	{
		NotIndicated,
		Block192 = 8,
		ReservedAes18 = 4,
		UserDefined = 12,
		PerIec60958 = 2,
		ReservedMetadata = 10,
		Reserved = 15,
	}
}
