using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Indicates the vertical axis. 
	/// </summary>
	[ComVisible(true)]
    public enum VerticalAxis
    {
		/// <summary>
		/// Left is zero and Right one.
		/// </summary>
		Left,

		Right,
    }
}
