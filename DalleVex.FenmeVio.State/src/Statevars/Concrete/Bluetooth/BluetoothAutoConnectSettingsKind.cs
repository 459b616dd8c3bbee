using DalleVex.API;
using DalleVex.Om.Statebase.Statevars.Concrete;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// How the instrument finds and connects a Bluetooth device on its own (a sequence's connect
    /// step): where the address comes from (a scan, a prompt, a given or the last address, a
    /// variable), the scan and its filter, pairing, the profile and the codecs it offers.
    /// </summary>
    public class BluetoothAutoConnectSettingsKind : ContainerKind
    {
        public BluetoothAutoConnectSettingsKind(string name = "ConnectSettings")
            : base(name)
        {
            ConnectType = Add(new EnumKind<BluetoothDeviceAutoConnectType>("ConnectType", BluetoothDeviceAutoConnectType.FromScan));
            ScanDuration = Add(new IntKind("ScanDuration", 10, 1, 60));
            SelectFirstDevice = Add(new BoolKind("SelectFirstDevice"));
            Address = Add(new StringKind("Address"));
            SpecificAddress = Add(new StringKind("SpecificAddress"));
            DeviceAddressVariable = Add(new StringKind("DeviceAddressVariable"));
            PinRequired = Add(new BoolKind("PinRequired"));
            Pin = Add(new StringKind("Pin", "0000"));
            ForcePairing = Add(new BoolKind("ForcePairing"));
            Profile = Add(new EnumKind<BluetoothConnectProfile>("Profile", BluetoothConnectProfile.Auto));
            InquiryFilterSettings = Add(new BluetoothInquiryFilterSettingsKind());
            CodecSettings = Add(new BluetoothCodecSettingsCollectionKind());
            ModuleVersionKind = AddTransient(new EnumKind<BluetoothModuleVersion>("ModuleVersion", BluetoothModuleVersion.Legacy));
        }

        public EnumKind<BluetoothDeviceAutoConnectType> ConnectType { get; }

        /// <summary>How long a scan runs, in seconds.</summary>
        public IntKind ScanDuration { get; }

        /// <summary>Whether a scan connects the first device it finds (that matches <see cref="Address"/>).</summary>
        public BoolKind SelectFirstDevice { get; }

        /// <summary>The part of the address a scanned device must have.</summary>
        public StringKind Address { get; }

        /// <summary>The address connected to with ConnectType FromDeviceAddress.</summary>
        public StringKind SpecificAddress { get; }

        /// <summary>The variable that holds the address with ConnectType FromVariable.</summary>
        public StringKind DeviceAddressVariable { get; }

        public BoolKind PinRequired { get; }

        public StringKind Pin { get; }

        /// <summary>Whether the device is paired again even when it is paired already.</summary>
        public BoolKind ForcePairing { get; }

        public EnumKind<BluetoothConnectProfile> Profile { get; }

        public BluetoothInquiryFilterSettingsKind InquiryFilterSettings { get; }

        public BluetoothCodecSettingsCollectionKind CodecSettings { get; }

        /// <summary>The Bluetooth module the instrument has; the instrument's part sets it.</summary>
        public EnumKind<BluetoothModuleVersion> ModuleVersionKind { get; }

        public BluetoothModuleVersion ModuleVersion
        {
            get { return ModuleVersionKind.Value; }
        }
    }
}
