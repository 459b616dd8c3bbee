/*
 * Three level ratios for the mod generator, numbered 0 to 2. The numbers are positions, not the
 * ratios, so TenToOne is 2.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum ModGeneratorLevelRatio
	{
		OneToOne,
		FourToOne,
		TenToOne
	}
}
