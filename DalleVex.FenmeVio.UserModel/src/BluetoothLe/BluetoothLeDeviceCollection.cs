/*
 * Wraps a fixed snapshot of Bluetooth LE devices as a remotable, read-only collection. The
 * constructor copies the given device references once. Count and indexer reads go through
 * InvokeServices.DoInvoke, and the indexer checks the index against the snapshot size before
 * reading.
 */
namespace DalleVex.FenmeVio.UserModel.BluetoothLe
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using DalleVex.API;
    using DalleVex.Common;

    public class BluetoothLeDeviceCollection : MarshalByRefObject, IBluetoothLeDeviceCollection
    {
        private List<IBluetoothLeDevice> _list;
        /// <summary>
        /// The new list is sized to the source count and then filled, so devices later added to or
        /// removed from the source list do not appear here.
        /// </summary>
        public BluetoothLeDeviceCollection(List<BluetoothLeDevice> devices)
        {
            _list = new List<IBluetoothLeDevice>(devices.Count);
            _list.AddRange(devices);
        }

        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        public int Count => InvokeServices.DoInvoke(() => _list.Count);

        public IBluetoothLeDevice this[int index] => InvokeServices.DoInvoke(() =>
                                                    {
                                                        UserModelUtils.CheckRange(index, _list.Count);
                                                        return _list[index];
                                                    });

    }
}
