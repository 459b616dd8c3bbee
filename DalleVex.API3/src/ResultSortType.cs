/*
 * Result sort order, with Default at 0.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum ResultSortType
	{
		Default,
		Alphabetical,
		InputThenAlphabetical
	}
}
