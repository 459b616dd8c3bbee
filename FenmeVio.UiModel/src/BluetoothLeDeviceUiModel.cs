/*
 * Wraps one Bluetooth LE device for the UI, passing its settings straight through and deriving
 * display values from them. The constructor subscribes to the device's PairedSetting so the
 * PairUnpair label raises a change whenever pairing flips. Dispose removes that handler.
 */
using FenmeVio.UiModel.Common;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.BluetoothLe;
using DalleVex.FenmeVio.UserModel.Properties;
using System;

namespace FenmeVio.UiModel
{
    public class BluetoothLeDeviceUiModel : DisposableNotifiableBase
    {
        private readonly BluetoothLeDevice _device;

        public BluetoothLeDeviceUiModel(BluetoothLeDevice device)
        {
            _device = device;
            _device.PairedSetting.ValueChanged += OnPairedChanged;
        }

        public void RaiseAllPropertyChanges()
        {
            RaiseAllPropertiesChanged();
        }

        private void OnPairedChanged(object sender, EventArgs e)
        {
            RaisePropertyChanged(nameof(PairUnpair));
        }

        public StringReadOnlySetting NameSetting => _device.NameSetting;

        public StringReadOnlySetting AddressSetting => _device.AddressSetting;

        public StringReadOnlySetting BondedAddressSetting => _device.BondedAddressSetting;

        public StringReadOnlySetting DeviceClassSetting => _device.DeviceClassSetting;

        public BoolSetting Paired => _device.PairedSetting;

        public BoolSetting PairedLe => _device.PairedLeSetting;

        /// <summary>
        /// Reads PairedLe, not the Paired setting behind PairUnpair, so the two can disagree.
        /// </summary>
        public bool IsPaired => PairedLe.Value;

        /// <summary>
        /// Because this label is computed from Paired, it only updates in bindings through the
        /// notification raised in OnPairedChanged.
        /// </summary>
        public string PairUnpair => Paired.Value ? UserModelResources.Unpair : UserModelResources.Pair;

        public BluetoothLeDevice Device => _device;

        /// <summary>
        /// The comparison ignores case under the current culture, so a name of "Unknown" gives
        /// true.
        /// </summary>
        public bool IsUnknown => NameSetting.Text.Equals("UNKNOWN", StringComparison.CurrentCultureIgnoreCase);

        public bool IsDevice(BluetoothLeDevice bluetoothLeDevice)
        {
            // The collection model relies on this to pick the wrapper to drop when a device is
            // removed, so matching follows BluetoothLeDevice.Equals.
            return _device.Equals(bluetoothLeDevice);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _device.PairedSetting.ValueChanged -= OnPairedChanged;
            base.Dispose(disposing);
        }
    }
}
