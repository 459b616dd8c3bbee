/*
 * Gives all sixteen members distinct explicit values from 0 to 15, declared out of numeric order;
 * NotIndicated is 0 and the default, while Frequency44k, declared first, is 15.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum StatusBitsOriginalSamplingFrequency
	{
		Frequency44k = 15,
		Frequency88k = 7,
		Frequency22k = 11,
		Frequency176k = 3,
		Frequency48k = 13,
		Frequency96k = 5,
		Frequency24k = 9,
		Frequency192k = 1,
		Reserved15 = 14,
		Frequency8k = 6,
		Frequency11k = 10,
		Frequency12k = 2,
		Frequency32k = 12,
		Reserved4 = 4,
		Frequency16k = 8,
		NotIndicated = 0,
	}
}
