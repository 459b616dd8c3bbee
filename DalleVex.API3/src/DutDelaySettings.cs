namespace DalleVex.API3
{
    using API = DalleVex.API;

    /// <summary>
    /// Defines dut delay measurement settings.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DutDelaySettings
    {
        /// <summary>
        /// Only code in this library can create this wrapper, and it does so around an existing
        /// settings object.
        /// </summary>
        internal DutDelaySettings(API.IDutDelaySettings instance)
        {
            this.Instance = instance;
        }

        /// <summary>
        /// This is kept internal so that the underlying object is not exposed to COM clients.
        /// </summary>
        internal API.IDutDelaySettings Instance { get; private set; }

        /// <summary>
        /// Gets/sets the duration, in seconds, of the acquisition.
        /// </summary>
        public double AcquisitionSeconds { get { return this.Instance.AcquisitionSeconds; } set { this.Instance.AcquisitionSeconds = value; } }
    }
}
