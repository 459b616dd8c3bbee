/*
 * Sixteen stream info members numbered by position, from SamplingRate at 0 to SourceMaxLat at 15;
 * the Source-prefixed members occupy 10–15, so inserting a member earlier shifts them.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Indicates Dante Info types
	/// </summary>
	[ComVisible(true)]
	public enum StreamInfoType
	{
		SamplingRate,

		Codec,

		StreamType,

		FrameDuration,

		Octets,

		Pdel,

		MaxLat,

		BroadId,

		TransLat,

		Encrypted,

		SourceSamplingRate,

		SourceFrameDuration,

		SourceOctets,

		SourceRtn,

		SourcePdel,

		SourceMaxLat,
	}
}
