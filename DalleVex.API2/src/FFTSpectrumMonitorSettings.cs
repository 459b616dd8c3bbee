namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class FFTSpectrumMonitorSettings
    {
        internal readonly DalleVex.API.IFFTSpectrumMonitorSettings Instance;
        internal FFTSpectrumMonitorSettings(DalleVex.API.IFFTSpectrumMonitorSettings instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Customization object for the spectrum display within
        /// </summary>
        public BaseXYGraph FFTSpectrum
        {
            get { return new BaseXYGraph(Instance.FFTSpectrum); }
        }

        /// <summary>
        /// FFT length
        /// </summary>
        public FFTLength FFTLength
        {
            get { return Instance.FFTLength; }
            set { Instance.FFTLength = value; }
        }

        /// <summary>
        /// Number of averages
        /// </summary>
        public int Averages
        {
            get { return Instance.Averages; }
            set { Instance.Averages = value; }
        }

        /// <summary>
        /// Type of window
        /// </summary>
        public WindowType WindowType
        {
            get { return Instance.WindowType; }
            set { Instance.WindowType = value; }
        }

        /// <summary>
        /// Controls displaying the noise+distortion residual spectrum
        /// </summary>
        public bool ShowResidual
        {
            get { return Instance.ShowResidual; }
            set { Instance.ShowResidual = value; }
        }

        /// <summary>
        /// Clear the spectrum averages buffer. Averaging will restart. Not supported on all hardware models or if the spectrum data is being used by dependent measurements.
        /// </summary>
        public void ResetAverages()
        {
            Instance.ResetAverages();
        }

        /// <summary>
        /// The input assigned to this spectrum monitor
        /// </summary>
        public TelviRixInputSelection Input
        {
            get { return ((DalleVex.API.IPerInputSignalMonitor)Instance).Input; }
        }
    }
}
