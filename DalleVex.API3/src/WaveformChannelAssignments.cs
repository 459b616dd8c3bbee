using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
    /// Indicates how a Waveform file should be assigned to the output. 
    /// </summary>
	[ComVisible(true)]
	public enum WaveformChannelAssignments
	{
		/// <summary>
		/// Assigned based on the common channel assignment defined in the Signal Path Settings.
		/// </summary>
		Default = 0,
		/// <summary>
		/// OutputChannel 1 is the only active output channel, and all channels of the waveform file are assigned to it.
		/// </summary>
		AllCh1 = 1,
		/// <summary>
		/// OutputChannel 2 is the only active output channel, and all channels of the waveform file are assigned to it.
		/// </summary>
		AllCh2 = 2,
		/// <summary>
		/// OutputChannel 3 is the only active output channel, and all channels of the waveform file are assigned to it.
		/// </summary>
		AllCh3 = 3,
		/// <summary>
		/// OutputChannel 4 is the only active output channel, and all channels of the waveform file are assigned to it.
		/// </summary>
		AllCh4 = 4,
		/// <summary>
		/// OutputChannel 5 is the only active output channel, and all channels of the waveform file are assigned to it.
		/// </summary>
		AllCh5 = 5,
		/// <summary>
		/// OutputChannel 6 is the only active output channel, and all channels of the waveform file are assigned to it.
		/// </summary>
		AllCh6 = 6,
		/// <summary>
		/// OutputChannel 7 is the only active output channel, and all channels of the waveform file are assigned to it.
		/// </summary>
		AllCh7 = 7,
		/// <summary>
		/// OutputChannel 8 is the only active output channel, and all channels of the waveform file are assigned to it.
		/// </summary>
		AllCh8 = 8,
		/// <summary>
		/// OutputChannel 9 is the only active output channel, and all channels of the waveform file are assigned to it.
		/// </summary>
		AllCh9 = 9,
		/// <summary>
		/// OutputChannel 10 is the only active output channel, and all channels of the waveform file are assigned to it.
		/// </summary>
		AllCh10 = 10,
		/// <summary>
		/// OutputChannel 11 is the only active output channel, and all channels of the waveform file are assigned to it.
		/// </summary>
		AllCh11 = 11,
		/// <summary>
		/// OutputChannel 12 is the only active output channel, and all channels of the waveform file are assigned to it.
		/// </summary>
		AllCh12 = 12,
		/// <summary>
		/// OutputChannel 13 is the only active output channel, and all channels of the waveform file are assigned to it.
		/// </summary>
		AllCh13 = 13,
		/// <summary>
		/// OutputChannel 14 is the only active output channel, and all channels of the waveform file are assigned to it.
		/// </summary>
		AllCh14 = 14,
		/// <summary>
		/// OutputChannel 15 is the only active output channel, and all channels of the waveform file are assigned to it.
		/// </summary>
		AllCh15 = 15,
		/// <summary>
		/// OutputChannel 16 is the only active output channel, and all channels of the waveform file are assigned to it.
		/// </summary>
		AllCh16 = 16,
	}
}
