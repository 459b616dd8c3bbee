/*
 * Octave fractions whose explicit values equal the number in each name.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum NthOctave
	{
		/// <summary>
		/// No member is 0, so default(NthOctave) is not a named value. The members are listed in
		/// descending order, but only their values carry meaning.
		/// </summary>
		Octave24 = 24,
		Octave12 = 12,
		Octave9 = 9,
		Octave6 = 6,
		Octave3 = 3,
		Octave1 = 1
	}
}
