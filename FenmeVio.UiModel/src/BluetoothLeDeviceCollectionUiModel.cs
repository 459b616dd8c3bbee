/*
 * Mirrors the device list held in the Bluetooth LE settings as an observable collection of
 * per-device UI models, and publishes a filtered view of them keyed on an address filter setting.
 * The constructor subscribes to the list's add and removing events and to the filter setting's
 * change event, builds the view over this collection, then wraps every device already in the list.
 * A removed device's wrapper is found through IsDevice, disposed and dropped. Dispose undoes each
 * subscription and disposes every wrapper it still holds.
 */
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.BluetoothLe;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;

namespace FenmeVio.UiModel
{
    public class BluetoothLeDeviceCollectionUiModel : ObservableCollection<BluetoothLeDeviceUiModel>, IDisposable
    {
        private readonly BluetoothLeDeviceList _collection;
        private readonly BluetoothLeSettings _settings;
        private readonly CollectionViewSource _viewSource;

        public BluetoothLeDeviceCollectionUiModel(BluetoothLeSettings settings)
        {
            _settings = settings;
            _collection = _settings.DeviceList;
            _collection.ItemAdded += OnItemAdded;
            _collection.ItemRemoving += OnItemRemoving;
            _settings.AddressFilterValueSetting.ValueChanged += UpdateFilterList;

            _viewSource = new CollectionViewSource {Source = this};
            _viewSource.Filter += ApplyFilter;
            // Applies the current filter text once at start-up, since ValueChanged only fires on
            // later edits.
            UpdateFilterList(this, EventArgs.Empty);

            // Existing devices are wrapped after the event hookups, so list changes from then on
            // go through OnItemAdded and OnItemRemoving.
            foreach (BluetoothLeDevice device in _collection) Add(new BluetoothLeDeviceUiModel(device));
        }


        private void OnItemRemoving(object sender, BluetoothLeDevice d)
        {
            // If no wrapper matches, as for a device never wrapped, the event is ignored.
            var device = this.FirstOrDefault(m => m.IsDevice(d));
            if (device != null)
            {
                // Disposed before removal so the wrapper lets go of its PairedSetting
                // subscription.
                device.Dispose();
                Remove(device);
            }
        }

        private void OnItemAdded(object sender, BluetoothLeDevice e)
        {
            Add(new BluetoothLeDeviceUiModel(e));
        }

        public ICollectionView FilteredView => _viewSource.View;

        private void UpdateFilterList(object sender, EventArgs e)
        {
            _viewSource.View.Refresh();
        }

        public StringSetting AddressFilterValue => _settings.AddressFilterValueSetting;

        /// <summary>
        /// A null or empty filter accepts everything. Otherwise the match is a case-sensitive
        /// substring test, so filter "A1" keeps "00:A1:3F" but drops "00:a1:3f".
        /// </summary>
        private void ApplyFilter(object sender, FilterEventArgs e)
        {
            if (string.IsNullOrEmpty(AddressFilterValue.Text))
            {
                e.Accepted = true;
                return;
            }

            if (e.Item is BluetoothLeDeviceUiModel model)
            {
                e.Accepted = model.AddressSetting.Text.Contains(AddressFilterValue.Text);
            }
            else
            {
                e.Accepted = true;
            }
        }

        public void Dispose()
        {
            _collection.ItemAdded -= OnItemAdded;
            _collection.ItemRemoving -= OnItemRemoving;
            _settings.AddressFilterValueSetting.ValueChanged -= UpdateFilterList;
            _viewSource.Filter -= ApplyFilter;

            // Wrappers are disposed before Clear so each releases its handler on its device.
            foreach (BluetoothLeDeviceUiModel m in this) m.Dispose();
            Clear();
        }
    }
}
