/*
 * Exposes an IDigitalSerialMonitor to COM as a dual-interface class and passes every call through
 * to the inner object: reference clock settings, visibility and name, window state, undocked
 * placement and docking. The wrapper keeps no copy of any value, so each read reflects the inner
 * object's current state and each write goes straight to it. Only code in this assembly can build
 * one, through the internal constructor.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DigitalSerialMonitor
    {
        /// <summary>
        /// The inner monitor. The private setter fixes it after construction.
        /// </summary>
        internal IDigitalSerialMonitor Instance { get; private set; }
        internal DigitalSerialMonitor(IDigitalSerialMonitor instance)
        {
            Instance = instance;
        }
        public bool RefClockOutputEnabled
        {
            get
            {
                return Instance.RefClockOutputEnabled;
            }
            set
            {
                Instance.RefClockOutputEnabled = value;
            }
        }
        public double RefClockRate
        {
            get
            {
                // The cast yields a double from whatever numeric type the inner RefClockRate uses.
                return (double)Instance.RefClockRate;
            }
            set
            {
                Instance.RefClockRate = (double)value;
            }
        }
        public bool IsVisible
        {
            get
            {
                return Instance.IsVisible;
            }
        }
        public string Name
        {
            get
            {
                return Instance.Name;
            }
        }
        public void Show()
        {
            Instance.Show();
        }
        /// <summary>
        /// The four Undocked values are plain pass-throughs. The wrapper does no range checks, so
        /// any limits rest with the inner object.
        /// </summary>
        public int UndockedWidth
        {
            get
            {
                return Instance.UndockedWidth;
            }
            set
            {
                Instance.UndockedWidth = value;
            }
        }
        public int UndockedHeight
        {
            get
            {
                return Instance.UndockedHeight;
            }
            set
            {
                Instance.UndockedHeight = value;
            }
        }
        public int UndockedLeft
        {
            get
            {
                return Instance.UndockedLeft;
            }
            set
            {
                Instance.UndockedLeft = value;
            }
        }
        public int UndockedTop
        {
            get
            {
                return Instance.UndockedTop;
            }
            set
            {
                Instance.UndockedTop = value;
            }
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
        public bool IsDocked
        {
            get
            {
                return Instance.IsDocked;
            }
        }
        /// <summary>
        /// Dock and Undock only forward the request. Read IsDocked afterwards to learn the state
        /// the inner object reports.
        /// </summary>
        public void Dock()
        {
            Instance.Dock();
        }
        public void Undock()
        {
            Instance.Undock();
        }
    }
}
