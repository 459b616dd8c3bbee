using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Identifies the index of the selected input channel in measurements with only one input channel selection (THD+N, THD, etc).
	/// </summary>
	[ComVisible(true)]
	public enum SingleInputChannelIndex
	{
		/// <summary>
		/// Ch1 is zero, so the value is the channel number minus one.
		/// </summary>
		Ch1,

		Ch2,

		Ch3,

		Ch4,

		Ch5,

		Ch6,

		Ch7,

		Ch8,
	}
}
