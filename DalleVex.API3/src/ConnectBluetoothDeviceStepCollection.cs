/*
 * Presents a COM-visible, enumerable list of Bluetooth-connect steps over an internal collection,
 * wrapping each element in a ConnectBluetoothDeviceStep when it is read or added.
 */
using System.Collections;

namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class ConnectBluetoothDeviceStepCollection : IEnumerable
    {
        internal DalleVex.API.IConnectBluetoothDeviceStepCollection Instance { get; private set; }
        internal ConnectBluetoothDeviceStepCollection(DalleVex.API.IConnectBluetoothDeviceStepCollection instance) { this.Instance = instance; }
        public int Count => this.Instance.Count;
        /// <summary>
        /// A new wrapper is made on each access, so reading the same index twice gives two distinct
        /// wrapper objects.
        /// </summary>
        public ConnectBluetoothDeviceStep this[int index] => new ConnectBluetoothDeviceStep(this.Instance[index]);
        public ConnectBluetoothDeviceStep Add() { return new ConnectBluetoothDeviceStep(this.Instance.Add()); }
        /// <summary>
        /// Enumeration yields the wrappers returned by the indexer.
        /// </summary>
        public IEnumerator GetEnumerator() { for (int i = 0; i < Count; i++) yield return this[i]; }
    }
}
