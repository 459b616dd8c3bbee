/*
 * Measured quantities that regulation can aim for, numbered 0 to 18.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum RegulationTarget
	{
		/// <summary>
		/// These are the same names as in SettlingMeterType but in a different order.
		/// AverageJitterLevel is 0 here and 1 there, so a cast between the two picks the wrong
		/// quantity.
		/// </summary>
		AverageJitterLevel,
		BandpassLevel,
		CrestFactor,
		DcLevel,
		DcxVolts,
		DigitalInterfaceLevel,
		BitError,
		Frequency,
		Gain,
		ImdRatio,
		SampleRate,
		PeakLevel,
		Phase,
		DcxOhms,
		RmsLevel,
		LevelRatio,
		SinadRatio,
		ThdNLevel,
		ThdNRatio
	}
}
