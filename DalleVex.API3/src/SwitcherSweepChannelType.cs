using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Determines a sweep point's switcher behavior for SwitcherA and SwitcherB in SwitcherSweepOutputModifier.
	/// </summary>
	[ComVisible(true)]
	public enum SwitcherSweepChannelType
	{

		/// <summary>
		/// A is zero, B one and AB two.
		/// </summary>
		A,

		B,

		AB,
	}
}
