using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
	/// <summary>
	/// Signal Analyzer Bandwidth options for Native Mode. 
	/// </summary>
	[ComVisible(true)]
	public enum SignalAnalyzerBandwidthType
	{

		/// <summary>
		/// These are COM-visible enums, so member order fixes the integer values; insert new
		/// members only at the end.
		/// </summary>
		Bw3k,

		Bw3p5k,

		Bw5k,

		Bw7k,

		Bw10k,

		Bw20k44kHz,

		Bw20k,

		Bw40k88kHz,

		Bw40k,

		Bw80k176kHz,

		Bw80k,

		Bw250k,

		Bw500k,

		Bw1M,

		TrackSetup,
	}
}
