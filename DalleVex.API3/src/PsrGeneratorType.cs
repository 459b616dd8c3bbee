/*
 * Waveforms for the PSR generator, from Sine at 0 to Noise at 8.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
	[ComVisible(true)]
	public enum PsrGeneratorType
	{
		Sine,
		Square,
		Pulse125,
		Pulse250,
		Pulse375,
		Pulse625,
		Pulse750,
		Pulse875,
		Noise
	}
}
