/*
 * Exposes a PSIO monitor window to COM callers: its four lines are each handed out as a new
 * PsioMonitorLine wrapper. Visibility and name, undocked size and position, window state and
 * docking come from casting the wrapped IPsioMonitor to ISignalMonitorWindow, IDockableWindow and
 * IDockableWindowBase.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class PsioMonitor
    {
        internal IPsioMonitor Instance { get; }

        internal PsioMonitor(IPsioMonitor instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// A new wrapper is made on every read, so Line1 read twice gives two objects over what the
        /// inner monitor returns.
        /// </summary>
        public PsioMonitorLine Line1 => new PsioMonitorLine(Instance.Line1);

        public PsioMonitorLine Line2 => new PsioMonitorLine(Instance.Line2);

        public PsioMonitorLine Line3 => new PsioMonitorLine(Instance.Line3);

        public PsioMonitorLine Line4 => new PsioMonitorLine(Instance.Line4);

        /// <summary>
        /// The explicit interface casts are checked at run time and throw InvalidCastException if
        /// the wrapped monitor lacks that interface.
        /// </summary>
        public bool IsVisible => ((ISignalMonitorWindow)Instance).IsVisible;

        public string Name => ((ISignalMonitorWindow)Instance).Name;

        public void Show()
        {
            ((ISignalMonitorWindow)Instance).Show();
        }

        /// <summary>
        /// The four Undocked properties are forwarded as plain ints with no check here on size or
        /// position.
        /// </summary>
        public int UndockedWidth
        {
            get => ((IDockableWindow)Instance).UndockedWidth;
            set => ((IDockableWindow)Instance).UndockedWidth = value;
        }

        public int UndockedHeight
        {
            get => ((IDockableWindow)Instance).UndockedHeight;
            set => ((IDockableWindow)Instance).UndockedHeight = value;
        }

        public int UndockedLeft
        {
            get => ((IDockableWindow)Instance).UndockedLeft;
            set => ((IDockableWindow)Instance).UndockedLeft = value;
        }

        public int UndockedTop
        {
            get => ((IDockableWindow)Instance).UndockedTop;
            set => ((IDockableWindow)Instance).UndockedTop = value;
        }

        public void Minimize()
        {
            ((IDockableWindow)Instance).Minimize();
        }

        public void Maximize()
        {
            ((IDockableWindow)Instance).Maximize();
        }

        public void Restore()
        {
            ((IDockableWindow)Instance).Restore();
        }

        public bool IsDocked => ((IDockableWindowBase)Instance).IsDocked;

        public void Dock()
        {
            ((IDockableWindowBase)Instance).Dock();
        }

        public void Undock()
        {
            ((IDockableWindowBase)Instance).Undock();
        }
    }
}
