using System;
using System.ComponentModel;
using DalleVex.API.Attributes;

namespace DalleVex.API
{


	/// <summary>
	/// GraphPoints10 is 3, not 10, because the all-points and count members and the hidden member
	/// come first.
	/// </summary>
	public enum NumberOfGraphPoints
	{
		GraphPointsAllPoints,
		NumberOfPoints,
		/// <summary>
		/// Same pattern as Xls. GraphPointsSameAsGraph cannot be referenced but keeps slot 2, so
		/// GraphPoints10 stays 3.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("Same as Graph is obsolete.", true)]
		[ObsoleteInVersion("7.2")]
		GraphPointsSameAsGraph,
		GraphPoints10,
		GraphPoints20,
		GraphPoints30,
		GraphPoints40,
		GraphPoints50,
		GraphPoints100,
		GraphPoints200,
		GraphPoints500,


		// **** There should be no more adding to this list except for the very last entry.
		// **** You must add any new enumeration at the end of the list.
		// **** Adding a new enumeration anywhere else will break existing user sequences
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		AllDataPoints,
		AllPoints,
		DataPointsToBeExported,
		Manual,
		Max,
		N256,
	}

	/// <summary>
	/// None is 0 and Octave1 is 6; inserting a member would renumber those after it.
	/// </summary>
	public enum OctaveSmoothingType
	{
		/// <summary>
		/// Octave9 and Octave1 have no counterpart in SoneTracDecimation, and Octave6 and Octave3
		/// sit one higher than there.
		/// </summary>
		None,
		Octave24,
		Octave12,
		Octave9,
		Octave6,
		Octave3,
		Octave1,


		// **** There should be no more adding to this list except for the very last entry.
		// **** You must add any new enumeration at the end of the list.
		// **** Adding a new enumeration anywhere else will break existing user sequences
		// Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
		Thirds,
	}
}
