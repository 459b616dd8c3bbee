/*
 * Presents an IDisconnectBluetoothDeviceStepCollection to COM with a count, an indexer, Add and
 * IEnumerable support, so it can be iterated with foreach. Both the indexer and Add wrap the inner
 * item in a new DisconnectBluetoothDeviceStep each time.
 */
using System.Collections.Generic;
using System.Collections;
using DalleVex.API;

namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ComVisible(true),
    System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class DisconnectBluetoothDeviceStepCollection : System.Collections.IEnumerable
    {
        internal IDisconnectBluetoothDeviceStepCollection Instance { get; private set; }
        internal DisconnectBluetoothDeviceStepCollection(IDisconnectBluetoothDeviceStepCollection instance)
        {
            Instance = instance;
        }
        public int Count
        {
            get
            {
                return Instance.Count;
            }
        }
        public DisconnectBluetoothDeviceStep this[int index]
        {
            get
            {
                return new DisconnectBluetoothDeviceStep(Instance[index]);
            }
        }
        public DisconnectBluetoothDeviceStep Add()
        {
            // Returns a wrapper over the step that the inner Add returns. No index is taken, so
            // placement is up to the inner collection.
            return new DisconnectBluetoothDeviceStep(Instance.Add());
        }
        /// <summary>
        /// The enumerator yields the wrappers returned by the indexer.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            // The loop bound is Count, read anew on each pass, so the loop also covers items added
            // while it runs.
            for (int i = 0; i < Count; i++)
                yield return this[i];
        }
    }
}
