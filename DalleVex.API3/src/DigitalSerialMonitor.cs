using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// COM-visible wrapper for the serial monitor window. It combines reference clock settings with
    /// the same window members that DockableWindow exposes.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DigitalSerialMonitor
    {
        internal IDigitalSerialMonitor Instance { get; private set; }
        internal DigitalSerialMonitor(IDigitalSerialMonitor instance)
        {
            Instance = instance;
        }
        public bool RefClockOutputEnabled
        {
            get
            {
                return (bool)Instance.RefClockOutputEnabled;
            }
            set
            {
                Instance.RefClockOutputEnabled = (bool)value;
            }
        }
        /// <summary>
        /// The rate is forwarded as given. Any range limit is enforced by the underlying instance,
        /// not here.
        /// </summary>
        public double RefClockRate
        {
            get
            {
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
                return (bool)Instance.IsVisible;
            }
        }
        public string Name
        {
            get
            {
                return (string)Instance.Name;
            }
        }
        /// <summary>
        /// Show, Minimize, Maximize, Restore, Dock and Undock only forward to the instrument and
        /// keep no state in this wrapper.
        /// </summary>
        public void Show()
        {
            Instance.Show();
        }
        /// <summary>
        /// The undocked size and position members hold only the values the underlying window stores
        /// for its undocked state.
        /// </summary>
        public int UndockedWidth
        {
            get
            {
                return (int)Instance.UndockedWidth;
            }
            set
            {
                Instance.UndockedWidth = (int)value;
            }
        }
        public int UndockedHeight
        {
            get
            {
                return (int)Instance.UndockedHeight;
            }
            set
            {
                Instance.UndockedHeight = (int)value;
            }
        }
        public int UndockedLeft
        {
            get
            {
                return (int)Instance.UndockedLeft;
            }
            set
            {
                Instance.UndockedLeft = (int)value;
            }
        }
        public int UndockedTop
        {
            get
            {
                return (int)Instance.UndockedTop;
            }
            set
            {
                Instance.UndockedTop = (int)value;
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
                return (bool)Instance.IsDocked;
            }
        }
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
