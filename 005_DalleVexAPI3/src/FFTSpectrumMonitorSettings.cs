using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Spectrum-monitor settings for one input, as handed out by
    /// FFTSpectrumSignalMonitorWindow.Settings.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class FFTSpectrumMonitorSettings
    {
        internal DalleVex.API.IFFTSpectrumMonitorSettings Instance { get; }

        internal FFTSpectrumMonitorSettings(DalleVex.API.IFFTSpectrumMonitorSettings instance)
        {
            Instance = instance;
        }

        public BaseXYGraph FFTSpectrum => new BaseXYGraph(Instance.FFTSpectrum);

        public FFTLength FFTLength
        {
            get => Instance.FFTLength;
            set => Instance.FFTLength = value;
        }

        public int Averages
        {
            get => Instance.Averages;
            set => Instance.Averages = value;
        }

        public WindowType WindowType
        {
            get => Instance.WindowType;
            set => Instance.WindowType = value;
        }

        public bool ShowResidual
        {
            get => Instance.ShowResidual;
            set => Instance.ShowResidual = value;
        }

        /// <summary>
        /// Restarts averaging, so Averages counts from the next acquisition on.
        /// </summary>
        public void ResetAverages()
        {
            Instance.ResetAverages();
        }

        /// <summary>
        /// Read-only: the input is fixed by whichever Settings(input) call produced this object.
        /// </summary>
        public TelviRixInputSelection Input => Instance.Input;
    }
}
