/*
 * Bundles a time-domain scope graph with FFT spectrum, amplitude and power spectral density XY
 * graphs.
 */
using System.Runtime.CompilerServices;
using DalleVex.API.Attributes;
using DalleVex.API.Exceptions;

namespace DalleVex.API
{
	public interface IFftResults 
	{
		ITimeDomainXYGraph Scope { get; }

		IXYGraph FFTSpectrum { get; }

		IXYGraph AmplitudeSpectralDensity { get; }

		IXYGraph PowerSpectralDensity { get; }
	}
}
