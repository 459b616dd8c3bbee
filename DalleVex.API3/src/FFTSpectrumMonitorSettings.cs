/*
 * Exposes a settings object to COM clients by forwarding every property and the one method to an
 * inner DalleVex.API settings instance that only this assembly can supply through the internal
 * constructor. Enum values are converted in both directions by explicit casts, and the graph is
 * wrapped anew on each read.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class FFTSpectrumMonitorSettings
    {
        internal DalleVex.API.IFFTSpectrumMonitorSettings Instance { get; }

        internal FFTSpectrumMonitorSettings(DalleVex.API.IFFTSpectrumMonitorSettings instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Each read builds a new BaseXYGraph around the current inner graph, so two reads return
        /// different wrapper objects over the same inner graph.
        /// </summary>
        public BaseXYGraph FFTSpectrum => new BaseXYGraph(Instance.FFTSpectrum);

        public FFTLength FFTLength
        {
            // An explicit cast between enum types keeps the underlying number and not the name, so
            // a value of 3 on one side becomes 3 on the other, and out-of-range numbers pass
            // through unchecked.
            get => (FFTLength)Instance.FFTLength;
            set => Instance.FFTLength = (DalleVex.API.FFTLength)value;
        }

        public int Averages
        {
            get => Instance.Averages;
            set => Instance.Averages = value;
        }

        public WindowType WindowType
        {
            get => (WindowType)Instance.WindowType;
            set => Instance.WindowType = (DalleVex.API.WindowType)value;
        }

        public bool ShowResidual
        {
            get => Instance.ShowResidual;
            set => Instance.ShowResidual = value;
        }

        public void ResetAverages()
        {
            Instance.ResetAverages();
        }

        /// <summary>
        /// Read-only here: the input this settings object belongs to comes from the inner instance.
        /// </summary>
        public TelviRixInputSelection Input => (TelviRixInputSelection)Instance.Input;
    }
}
