/*
 * Chooses whether a multitone level ratio uses the RMS or the maximum level. RmsLevel is the
 * default 0.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum MultitoneLevelRatioType
	{
		RmsLevel,
		MaxLevel
	}
}
