/*
 * Meter kinds used for settling, numbered 0 to 18, with DigitalInterfaceLevel first.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum SettlingMeterType
	{
		DigitalInterfaceLevel,
		AverageJitterLevel,
		BandpassLevel,
		BitError,
		CrestFactor,
		DcLevel,
		DcxOhms,
		DcxVolts,
		Frequency,
		Gain,
		ImdRatio,
		LevelRatio,
		PeakLevel,
		Phase,
		RmsLevel,
		SampleRate,
		SinadRatio,
		ThdNLevel,
		ThdNRatio
	}
}
