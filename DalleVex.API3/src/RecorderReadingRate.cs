/*
 * Reading rates stored as positions 0 to 8.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum RecorderReadingRate
	{
		/// <summary>
		/// The number in each name is not its value: ReadingRate_1 is 0, ReadingRate_125 is 7 and
		/// ReadingRate_250 is 8.
		/// </summary>
		ReadingRate_1,
		ReadingRate_2,
		ReadingRate_4,
		ReadingRate_8,
		ReadingRate_16,
		ReadingRate_32,
		ReadingRate_64,
		ReadingRate_125,
		ReadingRate_250
	}
}
