/*
 * Gives COM clients access to an IStatusBitsMonitor: the raw user bytes, the two sets of status
 * bits with their validity, and control of the monitor's window. Members cast the single wrapped
 * object at call time to IStatusBitsMonitor, ISignalMonitorWindow, IDockableWindow or
 * IDockableWindowBase, depending on which interface declares them. StatusBitsA and StatusBitsB
 * each build a new StatusBitsValues wrapper on every read.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true), ClassInterface(ClassInterfaceType.AutoDual)]
    //Wraps IStatusBitsMonitor
    public sealed class StatusBitsMonitor
    {
        /// <summary>
        /// The only state is the wrapped monitor; every read goes through to it, so the values can
        /// differ between two reads.
        /// </summary>
        private readonly IStatusBitsMonitor _instance;
        internal IStatusBitsMonitor Instance => _instance;

        /// <summary>
        /// The constructor is internal and has no null check, so only this assembly creates
        /// monitors, and a null instance fails at first use.
        /// </summary>
        internal StatusBitsMonitor(IStatusBitsMonitor instance)
        {
            _instance = instance;
        }

        //Wraps UserBytes
        public byte[] UserBytes => Instance.UserBytes;
        //Wraps StatusBitsA
        public StatusBitsValues StatusBitsA => new StatusBitsValues(Instance.StatusBitsA);
        //Wraps StatusBitsB
        public StatusBitsValues StatusBitsB => new StatusBitsValues(Instance.StatusBitsB);
        //Wraps ValidityA
        public ChannelStatusValidity ValidityA => (ChannelStatusValidity)Instance.ValidityA;
        //Wraps ValidityB
        public ChannelStatusValidity ValidityB => (ChannelStatusValidity)Instance.ValidityB;
        //Wraps IsVisible
        public bool IsVisible => ((ISignalMonitorWindow)Instance).IsVisible;
        //Wraps Name
        public string Name => ((ISignalMonitorWindow)Instance).Name;
        //Wraps Show()
        public void Show()
        {
            ((ISignalMonitorWindow)Instance).Show();
        }
        //Wraps UndockedWidth
        public int UndockedWidth
        {
            // The four Undocked size and position properties forward plain ints through
            // IDockableWindow, with no range or sign checks here.
            get => ((IDockableWindow)Instance).UndockedWidth;
            set => ((IDockableWindow)Instance).UndockedWidth = value;
        }
        //Wraps UndockedHeight
        public int UndockedHeight
        {
            get => ((IDockableWindow)Instance).UndockedHeight;
            set => ((IDockableWindow)Instance).UndockedHeight = value;
        }
        //Wraps UndockedLeft
        public int UndockedLeft
        {
            get => ((IDockableWindow)Instance).UndockedLeft;
            set => ((IDockableWindow)Instance).UndockedLeft = value;
        }
        //Wraps UndockedTop
        public int UndockedTop
        {
            get => ((IDockableWindow)Instance).UndockedTop;
            set => ((IDockableWindow)Instance).UndockedTop = value;
        }
        //Wraps Minimize()
        public void Minimize()
        {
            ((IDockableWindow)Instance).Minimize();
        }
        //Wraps Maximize()
        public void Maximize()
        {
            ((IDockableWindow)Instance).Maximize();
        }
        //Wraps Restore()
        public void Restore()
        {
            ((IDockableWindow)Instance).Restore();
        }
        //Wraps IsDocked
        public bool IsDocked => ((IDockableWindowBase)Instance).IsDocked;
        //Wraps Dock()
        public void Dock()
        {
            ((IDockableWindowBase)Instance).Dock();
        }
        //Wraps Undock()
        public void Undock()
        {
            ((IDockableWindowBase)Instance).Undock();
        }
    }
}
