/*
 * Explicit values that skip numbers: NotDefined 0, Reserved 1, Coord 2, MainAudio 4, UserDefined
 * 6.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum StatusBitsAuxSampleBit
	{
		NotDefined,
		MainAudio = 4,
		Coord = 2,
		UserDefined = 6,
		Reserved = 1,
	}
}
