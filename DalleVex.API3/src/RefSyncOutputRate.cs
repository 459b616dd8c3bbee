/*
 * Reference sync output rate either tracks the output sample rate (0) or is Custom (1).
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum RefSyncOutputRate
	{
		TrackOutputSampleRate,
		Custom
	}
}
