/*
 * Gives each category an explicit integer from 0 (General, which is implicit and the default) to
 * 11 (Unknown), contiguous with no gaps or duplicates.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum StatusBitsCategoryCode
	{
		General,
		LaserOptical = 1,
		DDConverter = 2,
		Magnetic = 3,
		DigitalBroadcast = 4,
		MusicalInstrument = 5,
		DVD = 6,
		PresentADConverter = 7,
		FutureADConverter = 8,
		SolidStateMemory = 9,
		Experimental = 10,
		Unknown = 11,
	}
}
