/*
 * Wraps the values of one scanned Bluetooth LE device in setting objects, so the settings layer
 * and the API read the same data. The constructor builds every setting from the
 * BluetoothLeDeviceKind it is given. The API getters then read the name, address, class and
 * pairing through those settings inside InvokeServices.DoInvoke, and Dispose releases the
 * settings.
 */
namespace DalleVex.FenmeVio.UserModel.BluetoothLe
{
    using System;

    using DalleVex.API;
    using DalleVex.Common;
    using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

    /// <summary>
    /// One device a Bluetooth LE scan found, as the settings and the API show it: its name,
    /// address, bonded address, class and whether it is paired, read from its kind.
    /// </summary>
    public class BluetoothLeDevice : MarshalByRefObject, IBluetoothLeDevice, IDisposable
    {
        public BluetoothLeDevice(BluetoothLeDeviceKind device)
        {
            NameSetting = new StringReadOnlySetting(device.Name);
            AddressSetting = new StringReadOnlySetting(device.Address);
            BondedAddressSetting = new StringReadOnlySetting(device.BondedAddress);
            DeviceClassSetting = new StringReadOnlySetting(device.DeviceClass);
            PairedSetting = new BoolSetting(device.Paired);
            PairedLeSetting = new BoolSetting(device.PairedLe);
        }

        public StringReadOnlySetting NameSetting { get; private set; }

        public StringReadOnlySetting AddressSetting { get; private set; }

        public StringReadOnlySetting BondedAddressSetting { get; private set; }

        public StringReadOnlySetting DeviceClassSetting { get; private set; }

        public BoolSetting PairedSetting { get; private set; }

        public BoolSetting PairedLeSetting { get; private set; }

        public string Address => InvokeServices.DoInvoke(() => AddressSetting.Text);

        public string Name => InvokeServices.DoInvoke(() => NameSetting.Text);

        public string DeviceClass => InvokeServices.DoInvoke(() => DeviceClassSetting.Text);

        /// <summary>
        /// Reports the LE pairing flag held in PairedLeSetting. PairedSetting and
        /// BondedAddressSetting are reachable only as settings, with no API getter here.
        /// </summary>
        public bool IsPaired => InvokeServices.DoInvoke(() => PairedLeSetting.Value);

        public void Dispose()
        {
            NameSetting?.Dispose();
            AddressSetting?.Dispose();
            BondedAddressSetting?.Dispose();
            DeviceClassSetting?.Dispose();
            PairedSetting?.Dispose();
            PairedLeSetting?.Dispose();
            // Nulling the properties makes a later Dispose call do nothing, because each release
            // above goes through the null-conditional operator.
            NameSetting = AddressSetting = BondedAddressSetting = DeviceClassSetting = null;
            PairedSetting = PairedLeSetting = null;
        }
    }
}
