using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Indicates the type of data associated with a Thiele/Small graph.
	/// </summary>
	[ComVisible(true)]
	public enum ThieleSmallPlottedDataType
	{
		/// <summary>
		/// Processed is zero and Unprocessed one.
		/// </summary>
		Processed,
		Unprocessed,
	}
}
