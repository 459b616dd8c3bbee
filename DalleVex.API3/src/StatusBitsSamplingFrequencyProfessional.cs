/*
 * Uses 0–3 for NotIndicated, Frequency44k, Frequency48k and Frequency32k, then multiples of 16
 * from 16 (Frequency24k) to 240 (UserDefined), so the two groups never overlap.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum StatusBitsSamplingFrequencyProfessional
	{
		NotIndicated,
		Frequency44k,
		Frequency48k,
		Frequency32k,
		Frequency24k = 16,
		Frequency96k = 32,
		Frequency192k = 48,
		Frequency384k = 64,
		Reserved5 = 80,
		Reserved6 = 96,
		Reserved7 = 112,
		ReservedForVectoring = 128,
		Frequency22k = 144,
		Frequency88k = 160,
		Frequency176k = 176,
		Frequency352k = 192,
		ReservedD = 208,
		ReservedE = 224,
		UserDefined = 240,
	}
}
