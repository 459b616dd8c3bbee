/*
 * Wraps a signal meters window for COM. Meters(input) returns a per-input SignalMeters wrapper.
 * The window's own meter, visibility and docking members cast Instance to the interface named in
 * each section. Those meter members act on the window object itself, not on any wrapper returned
 * by Meters.
 */
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SignalMetersWindow
    {
        /// <summary>
        /// The wrapped window, set only by the internal constructor. Every cast below depends on
        /// the object it holds implementing the named interface, or InvalidCastException is thrown
        /// at the call.
        /// </summary>
        internal DalleVex.API.ISignalMetersWindow Instance { get; private set; }

        internal SignalMetersWindow(DalleVex.API.ISignalMetersWindow instance)
        {
            this.Instance = instance;
        }

        // ISignalMetersWindow:

        public SignalMeters Meters(DalleVex.API3.TelviRixInputSelection input)
        {
            // The input enum is cast numerically, so both namespaces' TelviRixInputSelection values
            // must match; a new SignalMeters wrapper is made per call.
            return new SignalMeters(Instance.Meters((DalleVex.API.TelviRixInputSelection)input));
        }

        // ISignalMeters:

        public DalleVex.API3.MeterValues LevelMeter { get { return new DalleVex.API3.MeterValues(((DalleVex.API.ISignalMeters)Instance).LevelMeter); } }
        /// <summary>
        /// The unit strings are forwarded unchanged through the ISignalMeters cast, mirroring
        /// SignalMeters but reading from the window object.
        /// </summary>
        public string LevelMeterUnit { get { return ((DalleVex.API.ISignalMeters)Instance).LevelMeterUnit; } set { ((DalleVex.API.ISignalMeters)Instance).LevelMeterUnit = value; } }
        public DalleVex.API3.MeterValues ThdNMeter { get { return new DalleVex.API3.MeterValues(((DalleVex.API.ISignalMeters)Instance).ThdNMeter); } }
        public string ThdNMeterUnit { get { return ((DalleVex.API.ISignalMeters)Instance).ThdNMeterUnit; } set { ((DalleVex.API.ISignalMeters)Instance).ThdNMeterUnit = value; } }
        public DalleVex.API3.MeterValues FrequencyMeter { get { return new DalleVex.API3.MeterValues(((DalleVex.API.ISignalMeters)Instance).FrequencyMeter); } }
        public string FrequencyMeterUnit { get { return ((DalleVex.API.ISignalMeters)Instance).FrequencyMeterUnit; } set { ((DalleVex.API.ISignalMeters)Instance).FrequencyMeterUnit = value; } }

        /// <summary>
        /// Activate is forwarded to the window through ISignalMeters, not to a per-input
        /// SignalMeters obtained from Meters.
        /// </summary>
        public void Activate()
        {
            ((DalleVex.API.ISignalMeters)Instance).Activate();
        }

        // IPerInputSignalMonitor:

        public DalleVex.API3.TelviRixInputSelection Input { get { return (DalleVex.API3.TelviRixInputSelection)((DalleVex.API.IPerInputSignalMonitor)Instance).Input; } }

        // ISignalMonitorWindow:

        public bool IsVisible { get { return ((DalleVex.API.ISignalMonitorWindow)Instance).IsVisible; } }
        /// <summary>
        /// Name and IsVisible are read-only here, so visibility can only be changed through Show on
        /// this wrapper.
        /// </summary>
        public string Name { get { return ((DalleVex.API.ISignalMonitorWindow)Instance).Name; } }
        public void Show()
        {
            ((DalleVex.API.ISignalMonitorWindow)Instance).Show();
        }

        // IDockableWindow:

        public int UndockedWidth { get { return ((DalleVex.API.IDockableWindow)Instance).UndockedWidth; } set { ((DalleVex.API.IDockableWindow)Instance).UndockedWidth = value; } }
        /// <summary>
        /// The undocked size and position values pass through as plain ints, with no range check
        /// here.
        /// </summary>
        public int UndockedHeight { get { return ((DalleVex.API.IDockableWindow)Instance).UndockedHeight; } set { ((DalleVex.API.IDockableWindow)Instance).UndockedHeight = value; } }
        public int UndockedLeft { get { return ((DalleVex.API.IDockableWindow)Instance).UndockedLeft; } set { ((DalleVex.API.IDockableWindow)Instance).UndockedLeft = value; } }
        public int UndockedTop { get { return ((DalleVex.API.IDockableWindow)Instance).UndockedTop; } set { ((DalleVex.API.IDockableWindow)Instance).UndockedTop = value; } }
        /// <summary>
        /// Minimize, Maximize and Restore are forwarded through IDockableWindow and return nothing,
        /// so callers cannot see whether they took effect.
        /// </summary>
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

        // IDockableWindowBase:

        public bool IsDocked { get { return ((DalleVex.API.IDockableWindowBase)Instance).IsDocked; } }
        /// <summary>
        /// IsDocked has no setter, so through this wrapper the docking state changes only via Dock
        /// and Undock.
        /// </summary>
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
