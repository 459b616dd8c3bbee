using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Connect Bluetooth Device Settings
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class ConnectBluetoothDeviceSettings
    {
        /// <summary>
        /// The underlying settings object. Every property here is a plain read or write through to
        /// it. No range, format or consistency checks happen in this wrapper, for example on
        /// ScanDuration, MaxDevicesInInquiry, the address strings or Pin. Those rules belong to the
        /// underlying object.
        /// </summary>
        internal IConnectBluetoothDeviceSettings Instance { get; }

        /// <summary>
        /// Internal and without a null check. CodecSettings builds a new BluetoothCodecSettings
        /// wrapper on each read.
        /// </summary>
        internal ConnectBluetoothDeviceSettings(IConnectBluetoothDeviceSettings instance) => Instance = instance;

        /// <summary>
        /// Scan Duration
        /// </summary>
        public int ScanDuration { get => Instance.ScanDuration; set => Instance.ScanDuration = value; }
        /// <summary>
        /// Find All Devices In Inquiry
        /// </summary>
        public bool FindAllDevicesInInquiry { get => Instance.FindAllDevicesInInquiry; set => Instance.FindAllDevicesInInquiry = value; }
        /// <summary>
        /// Max Devices In Inquiry
        /// </summary>
        public int MaxDevicesInInquiry { get => Instance.MaxDevicesInInquiry; set => Instance.MaxDevicesInInquiry = value; }
        /// <summary>
        /// Inquiry Device Class
        /// </summary>
        public string InquiryDeviceClass { get => Instance.InquiryDeviceClass; set => Instance.InquiryDeviceClass = value; }
        /// <summary>
        /// Connect Type
        /// </summary>
        public BluetoothDeviceAutoConnectType ConnectType { get => (BluetoothDeviceAutoConnectType)Instance.ConnectType; set => Instance.ConnectType = (DalleVex.API.BluetoothDeviceAutoConnectType)value; }
        /// <summary>
        /// Select First Device
        /// </summary>
        public bool SelectFirstDevice { get => Instance.SelectFirstDevice; set => Instance.SelectFirstDevice = value; }
        /// <summary>
        /// Partial Address
        /// </summary>
        public string PartialAddress { get => Instance.PartialAddress; set => Instance.PartialAddress = value; }
        /// <summary>
        /// Specific Address
        /// </summary>
        public string SpecificAddress { get => Instance.SpecificAddress; set => Instance.SpecificAddress = value; }
        /// <summary>
        /// Device Address Variable
        /// </summary>
        public string DeviceAddressVariable { get => Instance.DeviceAddressVariable; set => Instance.DeviceAddressVariable = value; }
        /// <summary>
        /// Pin Required
        /// </summary>
        public bool PinRequired { get => Instance.PinRequired; set => Instance.PinRequired = value; }
        /// <summary>
        /// Pin
        /// </summary>
        public string Pin { get => Instance.Pin; set => Instance.Pin = value; }
        /// <summary>
        /// Force Pairing
        /// </summary>
        public bool ForcePairing { get => Instance.ForcePairing; set => Instance.ForcePairing = value; }
        /// <summary>
        /// Profile
        /// </summary>
        public BluetoothConnectProfile Profile { get => (BluetoothConnectProfile)Instance.Profile; set => Instance.Profile = (DalleVex.API.BluetoothConnectProfile)value; }
        /// <summary>
        /// Codec Settings
        /// </summary>
        public BluetoothCodecSettings CodecSettings => new BluetoothCodecSettings(Instance.CodecSettings);
    }
}
