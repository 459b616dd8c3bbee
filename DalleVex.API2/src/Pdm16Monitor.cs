using System.CodeDom.Compiler;

namespace DalleVex.API
{
    /// <summary>
    /// The PDM16/TDM16 signal monitor can be used to turn Vdd on and off, lock the PLL and bit clock, and view two channels of data. The debug data is not compensated for the receiver filter. Also, the internal representation is limited to handle huge magnitudes of PDM data, so it cannot be viewed except for very short durations. Finally, when using PDM 2.8, the data shown is the summation of both upper and lower.
    /// </summary>
    [GeneratedCodeAttribute("API2CodeGen", "1.0.0.0")]
    public sealed class Pdm16Monitor
    {
        internal readonly IPdm16Monitor Instance;

        internal Pdm16Monitor(IPdm16Monitor instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Vdd on/off.
        /// </summary>
        public bool VddOn
        {
            get
            {
                return Instance.VddOn;
            }
            set
            {
                Instance.VddOn = value;
            }
        }

        /// <summary>
        /// Vdd level.
        /// </summary>
        public DoubleSetting VddLevel
        {
            get
            {
                return new DoubleSetting(Instance.VddLevel);
            }
        }

        /// <summary>
        /// True if the DUT should generate the bit clock.
        /// </summary>
        public bool ReceiverBitClockOn
        {
            get
            {
                return Instance.ReceiverBitClockOn;
            }
            set
            {
                Instance.ReceiverBitClockOn = value;
            }
        }

        /// <summary>
        /// Gets the bit clock frequency.
        /// </summary>
        public DoubleSetting BitClockFrequency
        {
            get { return new DoubleSetting(Instance.BitClockFrequency); }
        }

        /// <summary>
        /// True if the window is visible, false otherwise.
        /// </summary>
        public bool IsVisible
        {
            get { return ((ISignalMonitorWindow)Instance).IsVisible; }
        }

        public string Name
        {
            get { return ((ISignalMonitorWindow)Instance).Name; }
        }

        /// <summary>
        /// Makes a signal monitor window visible. If there is more than one monitor of this type, it chooses the first that is not currently visible in the list of available monitors.
        /// </summary>
        public void Show()
        {
            ((ISignalMonitorWindow)Instance).Show();
        }

        /// <summary>
        /// The undocked width of the dockable window.
        /// </summary>
        public int UndockedWidth
        {
            get
            {
                return ((IDockableWindow)Instance).UndockedWidth;
            }
            set
            {
                ((IDockableWindow)Instance).UndockedWidth = value;
            }
        }

        /// <summary>
        /// The undocked height of the dockable window.
        /// </summary>
        public int UndockedHeight
        {
            get
            {
                return ((IDockableWindow)Instance).UndockedHeight;
            }
            set
            {
                ((IDockableWindow)Instance).UndockedHeight = value;
            }
        }

        /// <summary>
        /// The undocked left coordinate of the dockable window.
        /// </summary>
        public int UndockedLeft
        {
            get
            {
                return ((IDockableWindow)Instance).UndockedLeft;
            }
            set
            {
                ((IDockableWindow)Instance).UndockedLeft = value;
            }
        }

        /// <summary>
        /// The undocked top coordinate of the dockable window.
        /// </summary>
        public int UndockedTop
        {
            get
            {
                return ((IDockableWindow)Instance).UndockedTop;
            }
            set
            {
                ((IDockableWindow)Instance).UndockedTop = value;
            }
        }

        /// <summary>
        /// Minimizes a dockable window.
        /// </summary>
        public void Minimize()
        {
            ((IDockableWindow)Instance).Minimize();
        }

        /// <summary>
        /// Maximizes a dockable window. When more than one monitor of a particular type is open, only the first one is affected.
        /// </summary>
        public void Maximize()
        {
            ((IDockableWindow)Instance).Maximize();
        }

        /// <summary>
        /// Restores a dockable window.
        /// </summary>
        public void Restore()
        {
            ((IDockableWindow)Instance).Restore();
        }

        /// <summary>
        /// True if the monitor is docked.
        /// </summary>
        /// <remarks>This property cannot be set but can be used in equations.</remarks>
        public bool IsDocked
        {
            get { return ((IDockableWindowBase)Instance).IsDocked; }
        }

        /// <summary>
        /// Docks a dockable window.
        /// </summary>
        public void Dock()
        {
            ((IDockableWindowBase)Instance).Dock();
        }

        /// <summary>
        /// Undocks a dockable window.
        /// </summary>
        public void Undock()
        {
            ((IDockableWindowBase)Instance).Undock();
        }
    }
}
