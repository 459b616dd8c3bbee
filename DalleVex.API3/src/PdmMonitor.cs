/*
 * Gives COM clients control of a PDM signal monitor window by forwarding to a DalleVex.API monitor
 * object. Supply, bit-clock and control-code members use IPdmMonitor directly. Visibility and Show
 * go through ISignalMonitorWindow, undocked geometry and window state through IDockableWindow, and
 * docking through IDockableWindowBase, each by an explicit cast at the call. DoubleSetting and
 * control-code objects are wrapped anew on every read.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual), ComVisible(true)]
    public sealed class PdmMonitor
    {
        internal DalleVex.API.IPdmMonitor Instance { get; }

        internal PdmMonitor(DalleVex.API.IPdmMonitor instance)
        {
            Instance = instance;
        }

        public bool VddOn
        {
            get { return Instance.VddOn; }
            set { Instance.VddOn = value; }
        }

        public DoubleSetting VddLevel
        {
            get { return new DoubleSetting(Instance.VddLevel); }
        }

        /// <summary>
        /// Toggles the receiver bit clock; its frequency setting is read through BitClockFrequency
        /// below.
        /// </summary>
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
        /// Wraps the outgoing control-code list; codes are added there and sent with its Send and
        /// StopSending methods.
        /// </summary>
        public PdmOutputControlCodes SendCodes
        {
            get { return new PdmOutputControlCodes(Instance.SendCodes); }
        }

        /// <summary>
        /// Wraps the receive-side code settings, whose Observed flag is read-only.
        /// </summary>
        public PdmMonitorControlCodes MonitorCode
        {
            get { return new PdmMonitorControlCodes(Instance.MonitorCode); }
        }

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
        /// Undocked geometry is passed through as plain ints with no checks in this wrapper.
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
        /// Read-only here; docking changes only through Dock and Undock.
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
