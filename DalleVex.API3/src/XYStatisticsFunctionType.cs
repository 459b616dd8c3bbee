using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Indicates the statistics function type.
	/// </summary>
	[ComVisible(true)]
	public enum XYStatisticsFunctionType
	{
		/// <summary>
		/// Min is zero; order fixes the values through PowerAverage at six.
		/// </summary>
		Min,
		Max,
		GeometricMean,
		ArithmeticMean,
		Rms,
		StdDev,
		PowerAverage,
	}
}
