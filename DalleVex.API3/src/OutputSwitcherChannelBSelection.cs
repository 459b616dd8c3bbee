/*
 * Channel B selection for an output switcher.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum OutputSwitcherChannelBSelection
	{
		None,
		/// <summary>
		/// None takes 0, so Ch1 is 1 and Ch12 is 12. Each is one more than the same name in
		/// OutputChannelIndex. AllButChA is 13.
		/// </summary>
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
		AllButChA
	}
}
