/*
 * Per-input FFT spectrum monitor settings: length, averaging count with a reset, window type and a
 * residual flag, plus the spectrum graph.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IFFTSpectrumMonitorSettings  : IPerInputSignalMonitor
	{
		IBaseXYGraph FFTSpectrum { get; }

		FFTLength FFTLength { get; set; }

		int Averages { get; set; }

		void ResetAverages ();

		WindowType WindowType { get; set; }

		bool ShowResidual { get; set; }
	}
}
