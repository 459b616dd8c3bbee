namespace DalleVex.API3
{
    using API = DalleVex.API;

    /// <summary>
    /// Defines a set of I/O driver settings.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DriverSettings
    {
        /// <summary>
        /// The constructor is internal, so COM and script clients cannot create this wrapper and
        /// only get one from another wrapper in this library.
        /// </summary>
        internal DriverSettings(API.IDriverSettings instance)
        {
            // No null check is made here, so a null instance only fails later, on the first member
            // call.
            this.Instance = instance;
        }

        /// <summary>
        /// This is kept internal so that other wrappers can unwrap it when they pass it back to the
        /// underlying API.
        /// </summary>
        internal API.IDriverSettings Instance { get; private set; }

        /// <summary>
        /// Gets/sets the name that identifies this driver settings object.
        /// </summary>
        public string Name { get { return this.Instance.Name; } set { this.Instance.Name = value; } }

        /// <summary>
        /// Gets/sets the analog input channel corresponding to VDrvr ("driving voltage").
        /// </summary>
        public InputChannelIndex VdrvrChannel
        {
            // Reads and writes go straight to the underlying object, so this wrapper never caches
            // a channel value.
            get { return (InputChannelIndex)this.Instance.VdrvrChannel; }
            set { this.Instance.VdrvrChannel = (DalleVex.API.InputChannelIndex)value; }
        }
        /// <summary>
        /// Gets/sets the analog input channel corresponding to VSense ("sensed voltage").
        /// </summary>
        public InputChannelIndex VsenseChannel
        {
            get { return (InputChannelIndex)this.Instance.VsenseChannel; }
            set { this.Instance.VsenseChannel = (DalleVex.API.InputChannelIndex)value; }
        }
        /// <summary>
        /// Gets the amplifier gain. Some drivers are equipped with an external amplifier, in this case, set 
        /// AmplifierGain to a value, in dB.
        /// </summary>
        public DoubleSetting AmplifierGain { get { return new DoubleSetting(this.Instance.AmplifierGain); } }
        /// <summary>
        /// Gets/sets the external resistance. If the driver, along with any external amplifier, is connected 
        /// to an external load (e.g., a speaker), set ExternalResistance to the value of the load's resistance.
        /// </summary>
        public double ExternalResistance { get { return this.Instance.ExternalResistance; } set { this.Instance.ExternalResistance = value; } }
    }
}
