using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Indicates matrix switcher channel selections for SwitcherA and SwitcherB in SwitcherSweepOutputModifier and SwitcherSegment.
	/// </summary>
	[ComVisible(true)]
	public enum SwitcherChannelSelection
	{
		/// <summary>
		/// None is zero, so ChN has the value N.
		/// </summary>
		None,

		Ch1,

		Ch2,

		Ch3,

		Ch4,

		Ch5,

		Ch6,

		Ch7,

		Ch8,

		Ch9,

		Ch10,

		Ch11,

		Ch12,
	}
}
