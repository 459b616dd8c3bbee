/*
 * Wraps a monitor window for COM clients, forwarding window state, visibility, docking and
 * undocked geometry calls to an inner DalleVex.API window instance. The same spectrum settings
 * that the settings wrapper exposes are also forwarded here directly on the window. Settings for
 * one chosen input are reached through Settings, which returns a fresh wrapper on each call. No
 * state is kept besides the inner reference set once by the internal constructor.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class FFTSpectrumSignalMonitorWindow
    {
        internal DalleVex.API.IFFTSpectrumSignalMonitorWindow Instance { get; }

        internal FFTSpectrumSignalMonitorWindow(DalleVex.API.IFFTSpectrumSignalMonitorWindow instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// The input enum is cast by number to the inner enum type, and the inner settings object
        /// is wrapped in a new FFTSpectrumMonitorSettings, so repeated calls for the same input
        /// yield distinct wrappers.
        /// </summary>
        public FFTSpectrumMonitorSettings Settings(TelviRixInputSelection input)
        {
            return new FFTSpectrumMonitorSettings(Instance.Settings((DalleVex.API.TelviRixInputSelection)input));
        }

        #region DalleVex.API.IFFTSpectrumMonitorSettings Member

        /// <summary>
        /// These members act on the window's own inner instance rather than on a per-input settings
        /// object from Settings.
        /// </summary>
        public BaseXYGraph FFTSpectrum => new BaseXYGraph(Instance.FFTSpectrum);

        public FFTLength FFTLength
        {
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

        public TelviRixInputSelection Input => (TelviRixInputSelection)Instance.Input;

        #endregion

        #region DalleVex.API.ISignalMonitorWindow Member

        /// <summary>
        /// Visibility and name are read-only here, and Show is the only way to change visibility
        /// through this wrapper.
        /// </summary>
        public bool IsVisible => Instance.IsVisible;

        public string Name => Instance.Name;

        public void Show()
        {
            Instance.Show();
        }

        #endregion

        #region DalleVex.API.IDockableWindow Member

        /// <summary>
        /// The four undocked values are forwarded one at a time, so changing position and size
        /// means four separate inner calls.
        /// </summary>
        public int UndockedWidth
        {
            get => Instance.UndockedWidth;
            set => Instance.UndockedWidth = value;
        }

        public int UndockedHeight
        {
            get => Instance.UndockedHeight;
            set => Instance.UndockedHeight = value;
        }

        public int UndockedLeft
        {
            get => Instance.UndockedLeft;
            set => Instance.UndockedLeft = value;
        }

        public int UndockedTop
        {
            get => Instance.UndockedTop;
            set => Instance.UndockedTop = value;
        }

        public void Minimize()
        {
            Instance.Minimize();
        }

        public void Maximize()
        {
            Instance.Maximize();
        }

        public void Restore()
        {
            Instance.Restore();
        }

        #endregion

        #region DalleVex.API.IDockableWindowBase Member

        /// <summary>
        /// Read-only. Dock and Undock below are the only members of this wrapper that change it.
        /// </summary>
        public bool IsDocked => Instance.IsDocked;

        public void Dock()
        {
            Instance.Dock();
        }

        public void Undock()
        {
            Instance.Undock();
        }

        #endregion
    }
}
