/*
 * Apart from NotIndicated at 0, the values are odd: NoEmphasis 1, Pre_50_15us 3, Reserved 5, J17
 * 7.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum StatusBitsEmphasisProfessional
	{
		NotIndicated,
		NoEmphasis = 1,
		Pre_50_15us = 3,
		J17 = 7,
		Reserved = 5,
	}
}
