namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class FFTSpectrumSignalMonitorWindow
    {
        internal readonly DalleVex.API.IFFTSpectrumSignalMonitorWindow Instance;
        internal FFTSpectrumSignalMonitorWindow(DalleVex.API.IFFTSpectrumSignalMonitorWindow instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Returns the settings for the specified input
        /// </summary>
        public FFTSpectrumMonitorSettings Settings(TelviRixInputSelection input)
        {
            return new FFTSpectrumMonitorSettings(Instance.Settings(input));
        }

        /// <summary>
        /// Customization object for the spectrum display within
        /// </summary>
        public BaseXYGraph FFTSpectrum
        {
            get { return new BaseXYGraph(((DalleVex.API.IFFTSpectrumMonitorSettings)Instance).FFTSpectrum); }
        }

        /// <summary>
        /// FFT length
        /// </summary>
        public FFTLength FFTLength
        {
            get { return ((DalleVex.API.IFFTSpectrumMonitorSettings)Instance).FFTLength; }
            set { ((DalleVex.API.IFFTSpectrumMonitorSettings)Instance).FFTLength = value; }
        }

        /// <summary>
        /// Number of averages
        /// </summary>
        public int Averages
        {
            get { return ((DalleVex.API.IFFTSpectrumMonitorSettings)Instance).Averages; }
            set { ((DalleVex.API.IFFTSpectrumMonitorSettings)Instance).Averages = value; }
        }

        /// <summary>
        /// Type of window
        /// </summary>
        public WindowType WindowType
        {
            get { return ((DalleVex.API.IFFTSpectrumMonitorSettings)Instance).WindowType; }
            set { ((DalleVex.API.IFFTSpectrumMonitorSettings)Instance).WindowType = value; }
        }

        /// <summary>
        /// Controls displaying the noise+distortion residual spectrum
        /// </summary>
        public bool ShowResidual
        {
            get { return ((DalleVex.API.IFFTSpectrumMonitorSettings)Instance).ShowResidual; }
            set { ((DalleVex.API.IFFTSpectrumMonitorSettings)Instance).ShowResidual = value; }
        }

        /// <summary>
        /// Clear the spectrum averages buffer. Averaging will restart. Not supported on all hardware models or if the spectrum data is being used by dependent measurements.
        /// </summary>
        public void ResetAverages()
        {
            ((DalleVex.API.IFFTSpectrumMonitorSettings)Instance).ResetAverages();
        }

        /// <summary>
        /// The input assigned to this spectrum monitor
        /// </summary>
        public TelviRixInputSelection Input
        {
            get { return ((DalleVex.API.IPerInputSignalMonitor)Instance).Input; }
        }

        /// <summary>
        /// Returns true if the monitor window is visible
        /// </summary>
        public bool IsVisible
        {
            get { return ((DalleVex.API.ISignalMonitorWindow)Instance).IsVisible; }
        }

        /// <summary>
        /// The window name
        /// </summary>
        public string Name
        {
            get { return ((DalleVex.API.ISignalMonitorWindow)Instance).Name; }
        }

        /// <summary>
        /// Shows the item.
        /// </summary>
        /// <example>TelviRix.MeterMonitor.Show();</example>
        public void Show()
        {
            ((DalleVex.API.ISignalMonitorWindow)Instance).Show();
        }

        /// <summary>
        /// Controls the width of the undocked window
        /// </summary>
        public int UndockedWidth
        {
            get { return ((DalleVex.API.IDockableWindow)Instance).UndockedWidth; }
            set { ((DalleVex.API.IDockableWindow)Instance).UndockedWidth = value; }
        }

        /// <summary>
        /// Controls the height of the undocked window
        /// </summary>
        public int UndockedHeight
        {
            get { return ((DalleVex.API.IDockableWindow)Instance).UndockedHeight; }
            set { ((DalleVex.API.IDockableWindow)Instance).UndockedHeight = value; }
        }

        /// <summary>
        /// Controls the x-position of the undocked window
        /// </summary>
        public int UndockedLeft
        {
            get { return ((DalleVex.API.IDockableWindow)Instance).UndockedLeft; }
            set { ((DalleVex.API.IDockableWindow)Instance).UndockedLeft = value; }
        }

        /// <summary>
        /// Controls the y-position of the undocked window
        /// </summary>
        public int UndockedTop
        {
            get { return ((DalleVex.API.IDockableWindow)Instance).UndockedTop; }
            set { ((DalleVex.API.IDockableWindow)Instance).UndockedTop = value; }
        }

        /// <summary>
        /// Minimize the dockable window
        /// </summary>
        public void Minimize()
        {
            ((DalleVex.API.IDockableWindow)Instance).Minimize();
        }

        /// <summary>
        /// Maximize the dockable window
        /// </summary>
        public void Maximize()
        {
            ((DalleVex.API.IDockableWindow)Instance).Maximize();
        }

        /// <summary>
        /// Restore the dockable window to its original undocked or docked size
        /// </summary>
        public void Restore()
        {
            ((DalleVex.API.IDockableWindow)Instance).Restore();
        }

        /// <summary>
        /// Returns true if the dockable window is docked
        /// </summary>
        public bool IsDocked
        {
            get { return ((DalleVex.API.IDockableWindowBase)Instance).IsDocked; }
        }

        /// <summary>
        /// Docks the dockable window
        /// </summary>
        public void Dock()
        {
            ((DalleVex.API.IDockableWindowBase)Instance).Dock();
        }

        /// <summary>
        /// Undocks the dockable window
        /// </summary>
        public void Undock()
        {
            ((DalleVex.API.IDockableWindowBase)Instance).Undock();
        }
    }
}
