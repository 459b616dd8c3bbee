/*
 * Ch1 is 0 and Ch16 is 15, one below the channel number, unlike WaveformChannelAssignments, where
 * AllCh1 is 1.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	///  Indicates the multi-channel assignment.
	/// </summary>
	[ComVisible(true)]
	public enum WaveMultiChannelAssignment
	{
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
