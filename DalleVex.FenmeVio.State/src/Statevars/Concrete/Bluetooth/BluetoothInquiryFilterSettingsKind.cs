using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Which devices a Bluetooth inquiry (scan) lists: all it finds, or those of one class of
    /// device (the 24-bit class of device), up to a number of devices.
    /// </summary>
    public class BluetoothInquiryFilterSettingsKind : ContainerKind
    {
        public const int MaxDeviceClass = 0xFFFFFF;

        public BluetoothInquiryFilterSettingsKind(string name = "InquiryFilterSettings")
            : base(name)
        {
            FindAllDevices = Add(new BoolKind("FindAllDevices", true));
            MaxDevices = Add(new IntKind("MaxDevices", 10, 1, 255));
            DeviceClass = Add(new IntKind("DeviceClass", 0, 0, MaxDeviceClass));
        }

        public BoolKind FindAllDevices { get; }

        public IntKind MaxDevices { get; }

        public IntKind DeviceClass { get; }
    }
}
