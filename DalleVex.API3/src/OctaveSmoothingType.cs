/*
 * Smoothing choices, with None at 0.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum OctaveSmoothingType
	{
		None,
		/// <summary>
		/// Octave24 is 1 here and Octave1 is 6, whereas NthOctave values equal the fraction. A cast
		/// between the two enums therefore gives the wrong member.
		/// </summary>
		Octave24,
		Octave12,
		Octave9,
		Octave6,
		Octave3,
		Octave1
	}
}
