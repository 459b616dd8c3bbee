using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Indicates the sweep Readings Rate setting.
	/// </summary>
	[ComVisible(true)]
	public enum SweepReadingRate
	{
		/// <summary>
		/// Auto is zero; ReadingRate_N does not have the value N, for example ReadingRate_4 is
		/// three.
		/// </summary>
		ReadingRate_Auto,
		ReadingRate_1,
		ReadingRate_2,
		ReadingRate_4,
		ReadingRate_8,
		ReadingRate_16,
		ReadingRate_32,
	}
}
