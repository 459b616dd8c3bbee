/*
 * Exposes one Bluetooth-connect sequence step to COM clients by wrapping an internal step object
 * and forwarding every member to it. The class keeps no state of its own beyond that object, so
 * each read or write goes straight through to the underlying step. Members reach the same object
 * through three views: the step interface itself for Enabled, a general sequence-step interface
 * for name, type, position, copying and deletion, and a settings interface for scan, address,
 * pairing, profile and codec options. Enum values cross between the API3 and API types by numeric
 * cast.
 */
namespace DalleVex.API3
{
    /// <summary>
    /// AutoDual gives COM clients both late-bound dispatch and an early-bound interface generated
    /// from this class's public members, so changing those members changes the interface that COM
    /// clients bind to.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class ConnectBluetoothDeviceStep
    {
        internal DalleVex.API.IConnectBluetoothDeviceStep Instance { get; private set; }
        /// <summary>
        /// The constructor is internal, so only code in this assembly creates these wrappers, such
        /// as the collection's indexer and Add. The wrapped object is set here once and is never
        /// replaced, because the setter is private.
        /// </summary>
        internal ConnectBluetoothDeviceStep(DalleVex.API.IConnectBluetoothDeviceStep instance) { this.Instance = instance; }
        public bool Enabled { get { return this.Instance.Enabled; } set { this.Instance.Enabled = value; } }

        /// <summary>
        /// Each sequence-step member casts Instance to ISequenceStep on every call. A wrapped
        /// object that lacked that interface would throw InvalidCastException at the call, not at
        /// construction.
        /// </summary>
        public string Name { get { return ((DalleVex.API.ISequenceStep)this.Instance).Name; } set { ((DalleVex.API.ISequenceStep)this.Instance).Name = value; } }
        public SequenceStepType StepType { get { return (SequenceStepType)((DalleVex.API.ISequenceStep)this.Instance).StepType; } }
        public bool CanDelete { get { return ((DalleVex.API.ISequenceStep)this.Instance).CanDelete; } }
        public int StepIndex { get { return ((DalleVex.API.ISequenceStep)this.Instance).StepIndex; } }
        public void Delete() { ((DalleVex.API.ISequenceStep)this.Instance).Delete(); }
        public bool CopyToClipboard() { return ((DalleVex.API.ISequenceStep)this.Instance).CopyToClipboard(); }
        public void MoveTo(int index) { ((DalleVex.API.ISequenceStep)this.Instance).MoveTo(index); }

        /// <summary>
        /// Settings members cast to IConnectBluetoothDeviceSettings on each call and validate and
        /// cache nothing here. Any range checks on values such as ScanDuration or
        /// MaxDevicesInInquiry belong to the wrapped object.
        /// </summary>
        public int ScanDuration { get { return ((DalleVex.API.IConnectBluetoothDeviceSettings)this.Instance).ScanDuration; } set { ((DalleVex.API.IConnectBluetoothDeviceSettings)this.Instance).ScanDuration = value; } }
        public bool FindAllDevicesInInquiry { get { return ((DalleVex.API.IConnectBluetoothDeviceSettings)this.Instance).FindAllDevicesInInquiry; } set { ((DalleVex.API.IConnectBluetoothDeviceSettings)this.Instance).FindAllDevicesInInquiry = value; } }
        public int MaxDevicesInInquiry { get { return ((DalleVex.API.IConnectBluetoothDeviceSettings)this.Instance).MaxDevicesInInquiry; } set { ((DalleVex.API.IConnectBluetoothDeviceSettings)this.Instance).MaxDevicesInInquiry = value; } }
        public string InquiryDeviceClass { get { return ((DalleVex.API.IConnectBluetoothDeviceSettings)this.Instance).InquiryDeviceClass; } set { ((DalleVex.API.IConnectBluetoothDeviceSettings)this.Instance).InquiryDeviceClass = value; } }
        /// <summary>
        /// The enum conversion is a plain numeric cast in both directions, so a value with no named
        /// member passes through unchanged instead of failing here.
        /// </summary>
        public BluetoothDeviceAutoConnectType ConnectType { get { return (BluetoothDeviceAutoConnectType)((DalleVex.API.IConnectBluetoothDeviceSettings)this.Instance).ConnectType; } set { ((DalleVex.API.IConnectBluetoothDeviceSettings)this.Instance).ConnectType = (DalleVex.API.BluetoothDeviceAutoConnectType)value; } }
        public bool SelectFirstDevice { get { return ((DalleVex.API.IConnectBluetoothDeviceSettings)this.Instance).SelectFirstDevice; } set { ((DalleVex.API.IConnectBluetoothDeviceSettings)this.Instance).SelectFirstDevice = value; } }
        public string PartialAddress { get { return ((DalleVex.API.IConnectBluetoothDeviceSettings)this.Instance).PartialAddress; } set { ((DalleVex.API.IConnectBluetoothDeviceSettings)this.Instance).PartialAddress = value; } }
        public string SpecificAddress { get { return ((DalleVex.API.IConnectBluetoothDeviceSettings)this.Instance).SpecificAddress; } set { ((DalleVex.API.IConnectBluetoothDeviceSettings)this.Instance).SpecificAddress = value; } }
        public string DeviceAddressVariable { get { return ((DalleVex.API.IConnectBluetoothDeviceSettings)this.Instance).DeviceAddressVariable; } set { ((DalleVex.API.IConnectBluetoothDeviceSettings)this.Instance).DeviceAddressVariable = value; } }
        public bool PinRequired { get { return ((DalleVex.API.IConnectBluetoothDeviceSettings)this.Instance).PinRequired; } set { ((DalleVex.API.IConnectBluetoothDeviceSettings)this.Instance).PinRequired = value; } }
        public string Pin { get { return ((DalleVex.API.IConnectBluetoothDeviceSettings)this.Instance).Pin; } set { ((DalleVex.API.IConnectBluetoothDeviceSettings)this.Instance).Pin = value; } }
        public bool ForcePairing { get { return ((DalleVex.API.IConnectBluetoothDeviceSettings)this.Instance).ForcePairing; } set { ((DalleVex.API.IConnectBluetoothDeviceSettings)this.Instance).ForcePairing = value; } }
        public BluetoothConnectProfile Profile { get { return (BluetoothConnectProfile)((DalleVex.API.IConnectBluetoothDeviceSettings)this.Instance).Profile; } set { ((DalleVex.API.IConnectBluetoothDeviceSettings)this.Instance).Profile = (DalleVex.API.BluetoothConnectProfile)value; } }
        /// <summary>
        /// This property is read-only, and every read builds a new BluetoothCodecSettings wrapper,
        /// so two reads are never reference-equal. Keep one in a local when setting several codec
        /// options.
        /// </summary>
        public BluetoothCodecSettings CodecSettings { get { return new BluetoothCodecSettings(((DalleVex.API.IConnectBluetoothDeviceSettings)this.Instance).CodecSettings); } }
    }
}
