/*
 * Point counts for graphs.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum NumberOfGraphPoints
	{
		GraphPointsAllPoints,
		NumberOfPoints,
		/// <summary>
		/// Value 2 is unassigned. GraphPointsAllPoints is 0 and NumberOfPoints is 1, then
		/// GraphPoints10 starts at 3 and the rest follow up to GraphPoints500 at 10.
		/// </summary>
		GraphPoints10 = 3,
		GraphPoints20,
		GraphPoints30,
		GraphPoints40,
		GraphPoints50,
		GraphPoints100,
		GraphPoints200,
		GraphPoints500
	}
}
