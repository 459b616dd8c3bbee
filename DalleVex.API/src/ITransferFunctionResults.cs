namespace DalleVex.API
{
    /// <summary>
    /// Transfer function results.
    /// </summary>
    public interface ITransferFunctionResults
    {
        /// <summary>
        /// FFT spectrum result.
        /// </summary>
        IXYGraph FFTSpectrum
        {
            // Each measured spectrum below has a matching Reference graph; read both to compare.
            get;
        }

        /// <summary>
        /// FFT spectrum of the reference.
        /// </summary>
        IXYGraph FFTSpectrumReference
        {
            get;
        }

        /// <summary>
        /// Amplitude spectral density result.
        /// </summary>
        IXYGraph AmplitudeSpectralDensity
        {
            get;
        }

        /// <summary>
        /// Amplitude spectral density of the reference.
        /// </summary>
        IXYGraph AmplitudeSpectralDensityReference
        {
            get;
        }

        /// <summary>
        /// Power spectral density result.
        /// </summary>
        IXYGraph PowerSpectralDensity
        {
            get;
        }

        /// <summary>
        /// Power spectral density of the reference.
        /// </summary>
        IXYGraph PowerSpectralDensityReference
        {
            get;
        }

        /// <summary>
        /// Impulse response result.
        /// </summary>
        IWaveformDataGraph ImpulseResponse
        {
            // Returned as a waveform data graph, so it can also be exported with ExportWav.
            get;
        }

        /// <summary>
        /// Acquired waveform result.
        /// </summary>
        IAcquiredWaveformGraph AcquiredWaveform
        {
            // The raw acquisition, before the spectral results are derived from it.
            get;
        }

        /// <summary>
        /// Reference waveform result.
        /// </summary>
        IXYGraph ReferenceWaveform
        {
            get;
        }

        /// <summary>
        /// Delay meter result.
        /// </summary>
        IMeterGraph Delay
        {
            // A single meter value rather than a graph over frequency.
            get;
        }

        /// <summary>
        /// FRF magnitude spectrum result.
        /// </summary>
        IXYGraph FrfMagnitudeSpectrum
        {
            get;
        }

        /// <summary>
        /// FRF phase spectrum result.
        /// </summary>
        IFrfPhaseSpectrum FrfPhaseSpectrum
        {
            // Phase has its own graph type, unlike the magnitude, real and imaginary spectra.
            get;
        }

        /// <summary>
        /// FRF real spectrum result.
        /// </summary>
        IXYGraph FrfRealSpectrum
        {
            get;
        }

        /// <summary>
        /// FRF imaginary spectrum result.
        /// </summary>
        IXYGraph FrfImaginarySpectrum
        {
            get;
        }

        /// <summary>
        /// Coherence result.
        /// </summary>
        IXYGraph Coherence
        {
            // Coherence and correlation are separate results from the FRF spectra.
            get;
        }

        /// <summary>
        /// Correlation result.
        /// </summary>
        IXYGraph Correlation
        {
            get;
        }
    }
}
