using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// Represents a settings for battery current input.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class BatteryCurrentInputSettings
    {
        /// <summary>
        /// This thin wrapper exposes only the zero adjust operation of the underlying battery
        /// current input settings.
        /// </summary>
        internal IBatteryCurrentInputSettings Instance { get; }

        /// <summary>
        /// The constructor is internal so clients get this object only from a parent wrapper.
        /// </summary>
        internal BatteryCurrentInputSettings(IBatteryCurrentInputSettings instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Performs an zero adjust.
        /// </summary>
        public void ZeroAdjust()
        {
            // The zero adjust runs in the underlying object. This wrapper adds no precondition and
            // no error handling.
            Instance.ZeroAdjust();
        }
    }
}
