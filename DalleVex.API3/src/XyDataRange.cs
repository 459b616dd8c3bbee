using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Indicates the range of x axis data.
	/// </summary>
	[ComVisible(true)]
	public enum XyDataRange
	{
		/// <summary>
		/// AllPointsInRange is zero and Custom one.
		/// </summary>
		AllPointsInRange,
		Custom,
	}
}
