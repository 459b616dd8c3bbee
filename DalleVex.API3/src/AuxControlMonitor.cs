/*
 * Gives COM clients the aux control's input and output bytes, its individual output pins, and
 * window and docking operations. Pin and byte members call IAuxControlMonitor directly. Window
 * members cast the same wrapped object to ISignalMonitorWindow, IDockableWindow or
 * IDockableWindowBase, so that object must implement all three or those members throw
 * InvalidCastException.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Provides monitoring of the analyzer aux control
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class AuxControlMonitor
    {
        /// <summary>
        /// The other interfaces are cast from this one object on each call rather than stored as
        /// separate fields.
        /// </summary>
        internal IAuxControlMonitor Instance { get; }

        internal AuxControlMonitor(IAuxControlMonitor instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Gets/sets the aux control monitor output byte value
        /// </summary>
        public byte AuxControlOutputValue
        {
            get => Instance.AuxControlOutputValue;
            set => Instance.AuxControlOutputValue = value;
        }

        /// <summary>
        /// Gets the aux control input byte value
        /// </summary>
        public byte AuxControlInputValue => Instance.AuxControlInputValue;

        /// <summary>
        /// Gets the current state of one of the output pins
        /// </summary>
        /// <param name="pin">the pin number</param>
        /// <returns>True to select, False to clear</returns>
        public bool GetOutputPinState(byte pin)
        {
            // The pin number is passed through without range checking here, so the wrapped monitor
            // decides which pins are valid.
            return Instance.GetOutputPinState(pin);
        }

        /// <summary>
        /// Sets the state of the specified output pin
        /// </summary>
        public void SetOutputPinState(byte pin, bool pinState)
        {
            Instance.SetOutputPinState(pin, pinState);
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException if the wrapped object is not an
        /// ISignalMonitorWindow.
        /// </summary>
        public bool IsVisible => ((ISignalMonitorWindow)Instance).IsVisible;

        public string Name => ((ISignalMonitorWindow)Instance).Name;

        public void Show()
        {
            ((ISignalMonitorWindow)Instance).Show();
        }

        /// <summary>
        /// Undocked size and position are read and written through IDockableWindow on every access,
        /// and no value is kept in this class.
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

        /// <summary>
        /// Docking state and Dock/Undock go through IDockableWindowBase, an interface separate from
        /// the one used for size, minimize and maximize.
        /// </summary>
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
