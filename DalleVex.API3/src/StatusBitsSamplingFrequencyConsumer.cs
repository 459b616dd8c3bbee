/*
 * Assigns each member an explicit, distinct integer; Frequency44k is 0, so the default value is
 * Frequency44k, not NotIndicated, which is 1.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum StatusBitsSamplingFrequencyConsumer
	{
		Frequency22k = 4,
		Frequency44k = 0,
		Frequency88k = 8,
		Frequency176k = 12,
		Frequency24k = 6,
		Frequency48k = 2,
		Frequency96k = 10,
		Frequency192k = 14,
		Frequency32k = 3,
		Frequency768k = 9,
		Frequency64k = 11,
		/// <summary>
		/// The 128k, 256k, 512k, 1024k, 705k, 1411k and 1536k members use values above 15, up to
		/// 203, so they need more than four bits.
		/// </summary>
		Frequency128k = 139,
		Frequency256k = 75,
		Frequency512k = 203,
		Frequency1024k = 197,
		Frequency352k = 13,
		Frequency705k = 141,
		Frequency1411k = 77,
		Frequency384k = 5,
		Frequency1536k = 69,
		NotIndicated = 1,
		Reserved = 15,
	}
}
