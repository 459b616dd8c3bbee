/*
 * Gives COM clients control of a PDM16 signal monitor window by forwarding to a DalleVex.API
 * monitor object. Supply and bit-clock members use IPdm16Monitor directly. Visibility, Name and
 * Show go through ISignalMonitorWindow, undocked geometry and window state through
 * IDockableWindow, and docking through IDockableWindowBase, each by an explicit cast at call time.
 * The layout matches PdmMonitor except that this monitor has no control-code objects.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
    public sealed class Pdm16Monitor
    {
        internal DalleVex.API.IPdm16Monitor Instance { get; }

        internal Pdm16Monitor(DalleVex.API.IPdm16Monitor instance)
        {
            Instance = instance;
        }

        public bool VddOn
        {
            get { return Instance.VddOn; }
            set { Instance.VddOn = value; }
        }

        /// <summary>
        /// VddLevel and BitClockFrequency return a new DoubleSetting around the wrapped setting on
        /// every read; the wrapper caches nothing.
        /// </summary>
        public DoubleSetting VddLevel
        {
            get { return new DoubleSetting(Instance.VddLevel); }
        }

        public bool ReceiverBitClockOn
        {
            get { return Instance.ReceiverBitClockOn; }
            set { Instance.ReceiverBitClockOn = value; }
        }

        public DoubleSetting BitClockFrequency
        {
            get { return new DoubleSetting(Instance.BitClockFrequency); }
        }

        /// <summary>
        /// Each window member casts Instance at the call, so a missing window interface surfaces as
        /// InvalidCastException only when that member is used.
        /// </summary>
        public bool IsVisible
        {
            get { return ((DalleVex.API.ISignalMonitorWindow)Instance).IsVisible; }
        }

        public string Name
        {
            get { return ((DalleVex.API.ISignalMonitorWindow)Instance).Name; }
        }

        public void Show()
        {
            ((DalleVex.API.ISignalMonitorWindow)Instance).Show();
        }

        /// <summary>
        /// The Undocked values are plain ints forwarded as they are; this wrapper checks no bounds
        /// and converts no units.
        /// </summary>
        public int UndockedWidth
        {
            get { return ((DalleVex.API.IDockableWindow)Instance).UndockedWidth; }
            set { ((DalleVex.API.IDockableWindow)Instance).UndockedWidth = value; }
        }

        public int UndockedHeight
        {
            get { return ((DalleVex.API.IDockableWindow)Instance).UndockedHeight; }
            set { ((DalleVex.API.IDockableWindow)Instance).UndockedHeight = value; }
        }

        public int UndockedLeft
        {
            get { return ((DalleVex.API.IDockableWindow)Instance).UndockedLeft; }
            set { ((DalleVex.API.IDockableWindow)Instance).UndockedLeft = value; }
        }

        public int UndockedTop
        {
            get { return ((DalleVex.API.IDockableWindow)Instance).UndockedTop; }
            set { ((DalleVex.API.IDockableWindow)Instance).UndockedTop = value; }
        }

        public void Minimize()
        {
            ((DalleVex.API.IDockableWindow)Instance).Minimize();
        }

        public void Maximize()
        {
            ((DalleVex.API.IDockableWindow)Instance).Maximize();
        }

        public void Restore()
        {
            ((DalleVex.API.IDockableWindow)Instance).Restore();
        }

        /// <summary>
        /// IsDocked has no setter here, so docking changes only through Dock and Undock below.
        /// </summary>
        public bool IsDocked
        {
            get { return ((DalleVex.API.IDockableWindowBase)Instance).IsDocked; }
        }

        public void Dock()
        {
            ((DalleVex.API.IDockableWindowBase)Instance).Dock();
        }

        public void Undock()
        {
            ((DalleVex.API.IDockableWindowBase)Instance).Undock();
        }
    }
}
