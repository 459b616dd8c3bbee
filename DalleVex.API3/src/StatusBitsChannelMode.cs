/*
 * Assigns eleven distinct explicit integers within 0–15, declared out of numeric order; for
 * example, Stereophonic is 2 and TwoChannel is 8, so compare members by value, not by position.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum StatusBitsChannelMode
	{
		NotIndicated,
		TwoChannel = 8,
		SingleChannel = 4,
		PrimarySecondary = 12,
		Stereophonic = 2,
		UserReserved = 10,
		SCDSRByte3 = 14,
		SCDSRLeft = 1,
		SCDSRRight = 9,
		Multichannel = 15,
		Reserved = 3,
	}
}
