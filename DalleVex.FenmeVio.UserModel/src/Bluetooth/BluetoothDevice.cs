using System;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.FenmeVio.State.Facade;
using System.Collections.Generic;
using System.Collections;
using DalleVex.Om;
using DalleVex.FenmeVio.State;
using DalleVex.Om.Bluetooth2;

namespace DalleVex.FenmeVio.UserModel.Bluetooth
{
    #region decice info concrete list
    /// <summary>
    /// A concrete list of device information for bluetooth known devices
    /// </summary>
    public class BluetoothKnownDeviceList : MarshalByRefObject, IBluetoothDeviceInfoCollection
    {
        /// <summary>
        /// The internal list of known devices
        /// </summary>
        private readonly List<BluetoothKnownDevice> _deviceList = new List<BluetoothKnownDevice>();

        /// <summary>
        /// Constructs the list
        /// </summary>
        public BluetoothKnownDeviceList()
        {
            // The list is a snapshot taken at construction; devices saved or removed later through
            // other paths do not appear here until a new list is built.
            foreach (var device in State.Statebase.Statevars.Concrete.BluetoothSavedDeviceList.DeviceList)
            {
                _deviceList.Add(new BluetoothKnownDevice(device.Addr.ToString(), device.FriendlyName, device.DeviceClass));
            }
            // Sorting by friendly name ignoring case means indexes follow name order, not the
            // saved list's order, so an index is only meaningful against this snapshot.
            _deviceList.Sort(CompareDevices);
        }

        private static int CompareDevices(BluetoothKnownDevice dev1, BluetoothKnownDevice dev2)
        {
            // Devices with names that differ only in case compare equal, and List.Sort is not
            // stable, so their relative order is not fixed.
            return String.Compare(dev1.FriendlyName, dev2.FriendlyName, StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// IBluetoothDeviceInfoCollection implementation
        /// </summary>
        /// <returns></returns>
        public System.Collections.IEnumerator GetEnumerator()
        {
            return InvokeServices.DoInvoke<TelviRixListEnumerator<BluetoothKnownDevice>>(() => new TelviRixListEnumerator<BluetoothKnownDevice>(_deviceList));
        }

        /// <summary>
        /// Gets the number of paired devices
        /// </summary>
        public int Count
        {
            get { return InvokeServices.DoInvoke(() => _deviceList.Count); }
        }

        /// <summary>
        /// Gets the paired device at the specified index
        /// </summary>
        /// <param name="index">Index of the device</param>
        /// <returns>The paired device info</returns>
        public IBluetoothDeviceInfo this[int index]
        {
            get { return InvokeServices.DoInvoke(() => { UserModelUtils.CheckRange(index, _deviceList.Count); return _deviceList[index]; }); }
        }

        /// <summary>
        /// Clears the saved device list.
        /// </summary>
        public void Clear()
        {
            // Only the saved device list is cleared; the local snapshot keeps its entries, so
            // Count and the indexer still report the old devices afterwards.
            InvokeServices.DoInvoke(() =>
            {
                foreach (var device in State.Statebase.Statevars.Concrete.BluetoothSavedDeviceList.DeviceList)
                {
                    State.Statebase.Statevars.Concrete.BluetoothSavedDeviceList.RemoveDevice(device.Addr);
                }
            });
        }

        /// <summary>
        /// Removes a device at a specific location in the paired devices list
        /// </summary>
        /// <param name="index"></param>
        public void Remove(int index)
        {
            InvokeServices.DoInvoke(() =>
            {
                // The index is checked against the local snapshot, which may hold entries already
                // removed from the saved list; the lookup below catches that case.
                UserModelUtils.CheckRange(index, _deviceList.Count);
                var addr = new BTAddr(_deviceList[index].Address);
                var device = State.Statebase.Statevars.Concrete.BluetoothSavedDeviceList.FindDevice(addr);
                // A lookup that finds nothing returns a device whose address is empty rather than
                // null, so emptiness is the not-found test.
                if (device.Addr.IsEmpty) 
                {
                    throw ApiExtensions.MakeException(APError.AP_ERR_BLUETOOTH_DEVICE_NOT_FOUND);
                }

                // The local entry is dropped only after the saved device is confirmed, so a
                // not-found error leaves both lists unchanged.
                _deviceList.RemoveAt(index);
                State.Statebase.Statevars.Concrete.BluetoothSavedDeviceList.RemoveDevice(addr);
            });
        }

        /// <summary>
        /// Removes a device with a specific address in the saved devices list.
        /// </summary>
        /// <param name="address"></param>
        public void Remove(string address)
        {
            InvokeServices.DoInvoke(() =>
            {
                var addr = new BTAddr(address);
                var device = State.Statebase.Statevars.Concrete.BluetoothSavedDeviceList.FindDevice(addr);
                // The address must exist in the saved list even if it is absent from the local
                // snapshot; otherwise nothing is removed anywhere.
                if (device.Addr.IsEmpty) 
                {
                    throw ApiExtensions.MakeException(APError.AP_ERR_BLUETOOTH_DEVICE_NOT_FOUND);
                }
                // Only the first matching snapshot entry is removed; if none matches, the saved
                // device is still removed below.
                for (var i = 0; i < _deviceList.Count; ++i)
                {
                    // This compares a BTAddr against a string; whether that can ever be true
                    // depends on BTAddr.Equals, which decides if the snapshot entry is actually
                    // removed.
                    if (addr.Equals( _deviceList[i].Address))
                    {
                        _deviceList.RemoveAt(i);
                        break;
                    }
                }
                State.Statebase.Statevars.Concrete.BluetoothSavedDeviceList.RemoveDevice(addr);
            });
        }
    }
    #endregion

    /// <summary>
    /// A collection of bluetooth devices
    /// </summary>
    public class BluetoothDeviceCollection : MarshalByRefObject, IBluetoothDeviceCollection
    {
        private readonly List<IBluetoothDevice> deviceList;

        /// <summary>
        /// Constructs a collection of bluetooth devices
        /// </summary>
        /// <param name="list">The list of device information</param>
        /// <param name="queryFriendlyNameFunc">The function to call to query device names</param>
        public BluetoothDeviceCollection(IEnumerable<BTDeviceInfo> list, Func<string, string> queryFriendlyNameFunc)
        {
            // Each entry is wrapped once here, so the collection does not change after
            // construction.
            deviceList = new List<IBluetoothDevice>();
            foreach (var item in list)
            {
                deviceList.Add(new BluetoothDevice(item, queryFriendlyNameFunc));
            }
        }

        /// <summary>
        /// <see cref="IBluetoothDeviceCollection"/>
        /// </summary>
        /// <returns></returns>
        public IEnumerator GetEnumerator()
        {
            // The lock covers only creating the enumerator; the iteration itself runs unlocked
            // over the live list.
            lock (this)
            {
                return deviceList.GetEnumerator();
            }
        }

        /// <summary>
        /// The count of devices in the collection
        /// </summary>
        public int Count
        {
            get { return InvokeServices.DoInvoke(() => deviceList.Count); }
        }

        /// <summary>
        /// Returns the device at the specified index
        /// </summary>
        /// <param name="index">The index of the device to return</param>
        /// <returns></returns>
        public IBluetoothDevice this[int index]
        {
            // CheckRange rejects an index outside 0 to Count - 1 before the list is indexed.
            get { return InvokeServices.DoInvoke(() => { UserModelUtils.CheckRange(index, deviceList.Count); return deviceList[index]; }); }
        }
    }

    #region Known device info
    /// <summary>
    /// A class to store a known device for bluetooth
    /// </summary>
    public class BluetoothKnownDevice : MarshalByRefObject, IBluetoothDeviceInfo
    {
        /// <summary>
        /// Constructs a known bluetooth device
        /// </summary>
        /// <param name="address">The address of the bluetooth device</param>
        /// <param name="friendlyName">The friendly name of the device</param>
        /// <param name="deviceClass">The device class</param>
        public BluetoothKnownDevice(string address, string friendlyName, string deviceClass)
        {
            // Clone on a string returns the same instance; a null address, name or class throws
            // here, so all three must be non-null.
            Address = (string)address.Clone();
            FriendlyName = (string)friendlyName.Clone();
            DeviceClass = (string)deviceClass.Clone();
        }

        /// <summary>
        /// Gets the address of the bluetooth device
        /// </summary>
        public string Address
        {
            get;
        }

        /// <summary>
        /// Gets the friendly name of the bluetooth device
        /// </summary>
        public string FriendlyName
        {
            get;
        }

        /// <summary>
        /// Gets the device class property
        /// </summary>
        public string DeviceClass 
        {
            get;
        }

        /// <summary>
        /// Gets or Sets user defined string description of the DUT
        /// </summary>
        public string Notes
        {
            get
            {
                return InvokeServices.DoInvoke(() =>
                {
                    // Notes are not cached; each read looks the device up again by address, so a
                    // device removed since this object was built makes the getter throw.
                    var dev = State.Statebase.Statevars.Concrete.BluetoothSavedDeviceList.FindDevice(new BTAddr(Address));
                    if (dev.Addr.IsEmpty)
                    {
                        throw ApiExtensions.MakeException(APError.AP_ERR_BLUETOOTH_DEVICE_NOT_FOUND);
                    }
                    else
                    {
                        return dev.Notes;
                    }
                });
            }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    var dev = State.Statebase.Statevars.Concrete.BluetoothSavedDeviceList.FindDevice(new BTAddr(Address));
                    if (dev.Addr.IsEmpty)
                    {
                        throw ApiExtensions.MakeException(APError.AP_ERR_BLUETOOTH_DEVICE_NOT_FOUND);
                    }
                    else
                    {
                        // The update is keyed by the address found in the saved list rather than
                        // by this object's string.
                        State.Statebase.Statevars.Concrete.BluetoothSavedDeviceList.UpdateDeviceNotes(dev.Addr, value);
                    }
                });
            }
        }
    }
    #endregion

    /// <summary>
    /// A class to represent a bluetooth device
    /// </summary>
    public class BluetoothDevice : MarshalByRefObject, IBluetoothDevice
    {
        private readonly BTDeviceInfo info;
        private readonly Func<string, string> _queryFriendlyNameFunc;

        private static readonly IBluetoothDevice emptyDevice = new EmptyBluetoothDevice();

        /// <summary>
        /// Constructs a bluetooth device
        /// </summary>
        /// <param name="info">The device info to wrap</param>
        /// <param name="queryFriendlyNameFunc">The function to call to open a connection and query the device name.</param>
        public BluetoothDevice(BTDeviceInfo info, Func<string, string> queryFriendlyNameFunc)
        {
            this.info = info;
            _queryFriendlyNameFunc = queryFriendlyNameFunc;
        }

        /// <summary>
        /// Returns an empty bluetooth device
        /// </summary>
        public static IBluetoothDevice EmptyDevice { get { return emptyDevice; } }

        /// <summary>
        /// The address of the device
        /// </summary>
        public string Address { get { return info.Addr.ToString(); } }


        /// <summary>
        /// The friendly name the device
        /// </summary>
        public string FriendlyName { get { return (string)info.FriendlyName.Clone(); } }

        /// <summary>
        /// Queries the remote device friendly name. This may fail if the device is not connected/ interactable.
        /// </summary>
        /// <returns>The friendly name of the remote device</returns>
        public string QueryFriendlyName()
        {
            // The query runs against the device's current address and can fail if the device is
            // not connected; any failure comes from the supplied function.
            return InvokeServices.DoInvoke(() => _queryFriendlyNameFunc(Address));
        }

        /// <summary>
        /// The link key the device
        /// </summary>
        public string LinkKey { get { return InvokeServices.DoInvoke(() => info.LinkKey); } }


        /// <summary>
        /// The class the device
        /// </summary>
        public string DeviceClass { get { return (string)info.DeviceClass.Clone(); } }

        /// <summary>
        /// True if the device is paired
        /// </summary>
        public bool IsPaired { get { return info.Paired; } }

        /// <summary>
        /// True if the device is connected
        /// </summary>
        public bool IsConnected { get { return info.Connected; } }

        /// <summary>
        /// The status of the device
        /// </summary>
        public BluetoothDeviceStatus Status { get { return info.Status; } }

        /// <summary>
        /// True if this is an empty device
        /// </summary>
        public bool IsEmpty { get { return false; } }

        /// <summary>
        /// Describes the notes of the device
        /// </summary>
        public string Notes
        {
            get
            {
                // A null or empty note is reported as an empty string, so callers never receive
                // null.
                if (!String.IsNullOrEmpty(info.Notes))
                {
                    return (string)info.Notes.Clone();
                }
                else
                {
                    return String.Empty;
                }
            }
            set
            {
                InvokeServices.DoInvoke(() =>
                {
                    // Notes are written through the statebase, not into the wrapped info, so a
                    // later read on this same object may still return the old value.
                    OmManager.Instance.Statebase.Bluetooth.UpdateDeviceNotes(info, value);
                });
            }
        }

        /// <summary>
        /// Stands in where no device exists: every text is empty, every flag false, and note writes
        /// are ignored.
        /// </summary>
        private class EmptyBluetoothDevice : MarshalByRefObject, IBluetoothDevice
        {
            public string Address { get { return ""; } }
            public string FriendlyName { get { return ""; } }
            public string QueryFriendlyName()
            {
                return String.Empty;
            }

            public string LinkKey { get { return ""; } }
            public string DeviceClass { get { return ""; } }
            public bool IsPaired { get { return false; } }
            public bool IsConnected { get { return false; } }
            /// <summary>
            /// The empty device reports Ready, so status alone does not tell it apart from a real
            /// device; IsEmpty does.
            /// </summary>
            public BluetoothDeviceStatus Status { get { return BluetoothDeviceStatus.Ready; } }
            public bool IsEmpty { get { return true; } }
            public string Notes { get { return String.Empty; } set { }  }
            public bool IsAvrcpEventSupported(BluetoothAvrcpEvent eventType)
            {
                return false;
            }
        }

        /// <summary>
        /// Queries if a BluetoothAvcrpEvent notification is supported by this device.
        /// </summary>
        /// <param name="eventType">The event to query</param>
        /// <returns>True if the event is supported</returns>
        public bool IsAvrcpEventSupported(BluetoothAvrcpEvent eventType)
        {
            // Support is decided by the event's bit in the device's AVRCP event mask.
            return BtExtensions.IsSupported(eventType, info.AvrcpEventMask);
        }
    }
}
