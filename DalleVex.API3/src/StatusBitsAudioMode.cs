/*
 * Two-value COM-visible enum: Audio is 0 and therefore the default, and NonAudio is 1.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum StatusBitsAudioMode
	{
		Audio,
		NonAudio,
	}
}
