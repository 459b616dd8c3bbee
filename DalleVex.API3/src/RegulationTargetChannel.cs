/*
 * Which channel's value regulation uses: highest at 0, lowest at 1, or a specific channel at 2.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum RegulationTargetChannel
	{
		HighestMeasuredValue,
		LowestMeasuredValue,
		SpecificChannel
	}
}
