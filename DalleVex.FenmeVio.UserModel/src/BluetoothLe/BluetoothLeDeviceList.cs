/*
 * Keeps a list of BluetoothLeDevice wrappers in step with a BluetoothLeDeviceCollectionKind state
 * collection. The constructor subscribes to the collection's add and remove notifications and then
 * wraps each existing item in order. Additions append wrappers and raise ItemAdded. Removals drop
 * wrappers by index, raising ItemRemoving before disposing each one. Dispose unsubscribes and
 * disposes every remaining wrapper, and CreateCollection hands out a snapshot copy.
 */
namespace DalleVex.FenmeVio.UserModel.BluetoothLe
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    using DalleVex.API;
    using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
    using DalleVex.Common;

    public class BluetoothLeDeviceList : IEnumerable<BluetoothLeDevice>
    {
        private readonly List<BluetoothLeDevice> _deviceList = new List<BluetoothLeDevice>();

        private BluetoothLeDeviceCollectionKind _collection;
        public BluetoothLeDeviceList(BluetoothLeDeviceCollectionKind collection)
        {
            _collection = collection;
            // Removal works by index, so wrapper positions in this list have to match item
            // positions in the state collection; wrapping the items in their enumeration order
            // keeps the two aligned.
            _collection.ItemsAdded += OnItemsAdded;
            _collection.ItemsRemoved += OnItemsRemoved;
            foreach (var device in _collection.Items)
            {
                _deviceList.Add(new BluetoothLeDevice(device));
            }
        }

        public IEnumerator<BluetoothLeDevice> GetEnumerator()
        {
            lock (this)
            {
                // The lock is held only while the enumerator is obtained, not while the caller
                // iterates it.
                return _deviceList.GetEnumerator();
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            lock (this)
            {
                return _deviceList.GetEnumerator();
            }
        }

        public int Count => InvokeServices.DoInvoke(() =>
                                                    {
                                                        return _deviceList.Count;
                                                    });

        public IBluetoothLeDevice this[int index]
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                                                {
                                                    UserModelUtils.CheckRange(index, _deviceList.Count);
                                                    return _deviceList[index];
                                                });
            }
        }

        private void ClearItems()
        {
            foreach (var device in _deviceList)
            {
                device.Dispose();
            }
            _deviceList.Clear();
        }
        public event EventHandler<BluetoothLeDevice> ItemRemoving;
        private void OnItemsRemoved(IEnumerable<int> indeces)
        {
            // Indices are processed highest first so that removing one does not shift the
            // positions still to be removed. For example, removing {1, 3} from five devices takes
            // index 3 and then index 1. ToList fixes this order before the list changes.
            foreach (var i in indeces.OrderByDescending(i => i).ToList())
            {
                // An out-of-range index throws partway through the batch, and any higher indices
                // already removed stay removed.
                if (i < 0 || i >= _deviceList.Count) { throw new ArgumentException($"Invalid index: {i}", nameof(indeces)); }
                var device = _deviceList[i];
                // Handlers receive the device while it is still in the list and not yet disposed.
                ItemRemoving?.Invoke(this, device);
                _deviceList.Remove(device);
                device.Dispose();
            }
        }


        public event EventHandler<BluetoothLeDevice> ItemAdded;

        private void OnItemsAdded(IEnumerable<BluetoothLeDeviceKind> items)
        {
            foreach (BluetoothLeDeviceKind item in items)
            {
                var device = new BluetoothLeDevice(item);
                _deviceList.Add(device);
                ItemAdded?.Invoke(this, device);
            }
        }

        /// <summary>
        /// Reads names and addresses straight from the state collection rather than the wrappers,
        /// and matches names equal to "Unknown" regardless of case.
        /// </summary>
        public List<string> UnknownAddresses()
        {
            return _collection
                        .Items
                        .Where(d => d.Name.Value.Equals("Unknown", StringComparison.InvariantCultureIgnoreCase))
                        .Select(a => a.Address.Value)
                        .ToList();
        }

        public void Dispose()
        {
            // The null check lets Dispose run more than once; a second call only clears an already
            // empty list.
            if (_collection != null)
            {
                _collection.ItemsAdded -= OnItemsAdded;
                _collection.ItemsRemoved -= OnItemsRemoved;
                _collection = null;
            }

            ClearItems();
        }

        public IBluetoothLeDeviceCollection CreateCollection()
        {
            return new BluetoothLeDeviceCollection(_deviceList);
        }
    }
}
