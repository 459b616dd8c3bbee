/*
 * Three explicit values with gaps: NoPreEmphasis 0, Pre_50_15us 4, Reserved 7.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum StatusBitsEmphasisConsumerAudio
	{
		NoPreEmphasis,
		Pre_50_15us = 4,
		Reserved = 7,
	}
}
