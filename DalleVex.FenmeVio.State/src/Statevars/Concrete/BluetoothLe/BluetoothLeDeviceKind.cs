using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>A device the Bluetooth 5 module found: its name, address (twelve hex digits), class, and whether it is paired.</summary>
    public class BluetoothLeDeviceKind : ContainerKind
    {
        public BluetoothLeDeviceKind(string address, string name)
            : base("Device_" + address)
        {
            Name = Add(new StringKind("Name", name));
            Address = Add(new StringKind("Address", address));
            BondedAddress = Add(new StringKind("BondedAddress"));
            DeviceClass = Add(new StringKind("DeviceClass"));
            Paired = Add(new BoolKind("Paired"));
            PairedLe = Add(new BoolKind("PairedLe"));
        }

        public StringKind Name { get; }
        public StringKind Address { get; }

        /// <summary>The address the device is bonded under once paired.</summary>
        public StringKind BondedAddress { get; }
        public StringKind DeviceClass { get; }

        /// <summary>Whether the device is paired (classic side), and whether over LE.</summary>
        public BoolKind Paired { get; }
        public BoolKind PairedLe { get; }
    }

    /// <summary>The devices a Bluetooth 5 scan found (running state).</summary>
    public class BluetoothLeDeviceCollectionKind : ListKind<BluetoothLeDeviceKind>
    {
        /// <summary>The name of a device that has not told its name.</summary>
        public const string UnknownName = "Unknown";

        public BluetoothLeDeviceCollectionKind()
            : base("DeviceList")
        {
        }

        public void ClearItems()
        {
            Clear();
        }

        /// <summary>The addresses of the devices that have not told their name.</summary>
        public List<string> GetUnknowns()
        {
            return Items.Where(d => d.Name.Value.Equals(UnknownName, StringComparison.InvariantCultureIgnoreCase)).Select(d => d.Address.Value).ToList();
        }
    }
}
