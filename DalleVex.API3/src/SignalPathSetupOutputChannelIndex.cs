using System;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Index for channels that map to SA (signal path setup) measurement channels.
	/// </summary>
	[ComVisible(true)]
	public enum SignalPathSetupOutputChannelIndex
	{
		/// <summary>
		/// AllChannels is -1 so Ch1 starts at 0; channel n has the value n minus one.
		/// </summary>
		AllChannels = -1,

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
