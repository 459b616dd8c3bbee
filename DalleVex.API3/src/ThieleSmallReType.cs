using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Indicates whether the DC resistance (Re) is fixed or automatically determined.
	/// </summary>
	[ComVisible(true)]
	public enum ThieleSmallReType
	{
		/// <summary>
		/// Auto is zero, so an unset value means Re is determined automatically.
		/// </summary>
		Auto,
		Fixed,
	}
}
