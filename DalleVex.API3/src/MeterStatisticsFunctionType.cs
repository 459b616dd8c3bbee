/*
 * Nine statistics functions for meter readings, numbered 0 to 8 in the order declared. COM clients
 * see them by those numbers.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum MeterStatisticsFunctionType
	{
		Min,
		Max,
		GeometricMean,
		ArithmeticMean,
		Rms,
		StdDev,
		MaxDiffFromGeometricMean,
		MaxDiffFromArithmeticMean,
		PowerAverage
	}
}
