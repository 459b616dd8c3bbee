/*
 * Holds a single member, Default, at 0, which is also the enum's default value.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum StatusBitsEmphasisConsumerNonAudio
	{
		Default,
	}
}
