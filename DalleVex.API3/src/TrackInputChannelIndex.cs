using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Identifies the index of the track input channel.
	/// </summary>
	[ComVisible(true)]
	public enum TrackInputChannelIndex
	{
		/// <summary>
		/// Auto is -1, so Ch1 starts at zero.
		/// </summary>
		Auto = -1,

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

		Ch13,

		Ch14,

		Ch15,

		Ch16,
	}
}
