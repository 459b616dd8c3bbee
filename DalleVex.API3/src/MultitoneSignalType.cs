/*
 * Multitone signal choices with implicit numbering, with Multitone_32 at 0 and
 * DolbyDigital_BassManagement at 1.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum MultitoneSignalType
	{
		Multitone_32,
		DolbyDigital_BassManagement,
		/// <summary>
		/// Multitone_1 is 2, so each Multitone_N is N + 1, up to Multitone_18 at 19. Unknown is 20
		/// and UserDefined is 21. Inserting a member anywhere above shifts every number that COM
		/// clients see.
		/// </summary>
		Multitone_1,
		Multitone_2,
		Multitone_3,
		Multitone_4,
		Multitone_5,
		Multitone_6,
		Multitone_7,
		Multitone_8,
		Multitone_9,
		Multitone_10,
		Multitone_11,
		Multitone_12,
		Multitone_13,
		Multitone_14,
		Multitone_15,
		Multitone_16,
		Multitone_17,
		Multitone_18,
		Unknown,
		UserDefined
	}
}
