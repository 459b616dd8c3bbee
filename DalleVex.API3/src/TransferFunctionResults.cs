using System.Linq;
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Transfer function results.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class TransferFunctionResults
    {
        /// <summary>
        /// Holds the results object given at construction; each graph property below returns a new
        /// wrapper around it on every read.
        /// </summary>
        internal ITransferFunctionResults Instance { get; private set; }

        /// <summary>
        /// The argument is stored without a null check, so a null instance fails only when a graph
        /// is first requested.
        /// </summary>
        internal TransferFunctionResults(ITransferFunctionResults instance)
        {
            Instance = instance;
        }



        /// <summary>
        /// The FFT spectrum.
        /// </summary>
        public XYGraph FFTSpectrum
        {
            // Same graphs as the results section of TransferFunctionMeasurement, reached directly
            // with no interface cast.
            get { return new XYGraph(Instance.FFTSpectrum); }
        }

        /// <summary>
        /// Gets the reference FFT spectrum for the measurement. The results are in volts (RMS).
        /// </summary>
        public XYGraph FFTSpectrumReference
        {
            get { return new XYGraph(Instance.FFTSpectrumReference); }
        }

        /// <summary>
        /// Scales the FFT Spectrum by the number of captures and the sqaure root of the FFT length to provide
        /// an output that can be visually inspected across different measurement settings. The results are in volts / square-root-hertz (RMS).
        /// </summary>
        public XYGraph AmplitudeSpectralDensity
        {
            // Scaled by the capture count and the square root of the FFT length, so it can be
            // compared across measurements with different settings.
            get { return new XYGraph(Instance.AmplitudeSpectralDensity); }
        }

        /// <summary>
        /// Gets the reference amplitude spectral density for the measurement. The results are in volts / square-root-hertz (RMS).
        /// </summary>
        public XYGraph AmplitudeSpectralDensityReference
        {
            get { return new XYGraph(Instance.AmplitudeSpectralDensityReference); }
        }

        /// <summary>
        /// Calculates the one-sided power spectral density of the measurement. The results are in volts-squared / hertz.
        /// </summary>
        public XYGraph PowerSpectralDensity
        {
            // One-sided spectral density, in volts squared per hertz.
            get { return new XYGraph(Instance.PowerSpectralDensity); }
        }

        /// <summary>
        /// Gets the reference power spectral density for the measurement. The results are in volts-squared / hertz.
        /// </summary>
        public XYGraph PowerSpectralDensityReference
        {
            get { return new XYGraph(Instance.PowerSpectralDensityReference); }
        }

        /// <summary>
        /// Track the impulse response of the device.
        /// </summary>
        public WaveformDataGraph ImpulseResponse
        {
            get { return new WaveformDataGraph(Instance.ImpulseResponse); }
        }

        /// <summary>
        /// Track the waveform that was acquired from the device.
        /// </summary>
        public AcquiredWaveformGraph AcquiredWaveform
        {
            get { return new AcquiredWaveformGraph(Instance.AcquiredWaveform); }
        }

        /// <summary>
        /// Track the reference waveform used for the calculations.
        /// </summary>
        public XYGraph ReferenceWaveform
        {
            get { return new XYGraph(Instance.ReferenceWaveform); }
        }

        /// <summary>
        /// Track the delay between the reference waveform and acquired waveform.
        /// </summary>
        public MeterGraph Delay
        {
            // Delay comes as a MeterGraph because it is a single reading, not a spectrum.
            get { return new MeterGraph(Instance.Delay); }
        }

        /// <summary>
        /// Track the magnitude of the frequency response output.
        /// </summary>
        public XYGraph FrfMagnitudeSpectrum
        {
            get { return new XYGraph(Instance.FrfMagnitudeSpectrum); }
        }

        /// <summary>
        /// Track the phase of the frequency response output.
        /// </summary>
        public FrfPhaseSpectrum FrfPhaseSpectrum
        {
            // FrfPhaseSpectrum has its own wrapper type, separate from XYGraph.
            get { return new FrfPhaseSpectrum(Instance.FrfPhaseSpectrum); }
        }

        /// <summary>
        /// The real (e.g. in-phase) component of the frequency response output.
        /// </summary>
        public XYGraph FrfRealSpectrum
        {
            get { return new XYGraph(Instance.FrfRealSpectrum); }
        }

        /// <summary>
        /// The imaginary (e.g. quadrature) component of the frequency response output.
        /// </summary>
        public XYGraph FrfImaginarySpectrum
        {
            get { return new XYGraph(Instance.FrfImaginarySpectrum); }
        }

        /// <summary>
        /// Coherent measures the strength of the linear relationship between two signals.
        /// </summary>
        public XYGraph Coherence
        {
            get { return new XYGraph(Instance.Coherence); }
        }

        /// <summary>
        /// Normalized cross-correlation (a.k.a. "correlation coefficient") measures the strength of the linear relationship between two signals.
        /// </summary>
        public XYGraph Correlation
        {
            get { return new XYGraph(Instance.Correlation); }
        }

    }
}
