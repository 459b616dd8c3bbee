/*
 * Keeps one process-wide list of paired Bluetooth devices and stores it as an XML array of
 * SavedDevice entries. The list is loaded lazily on first access and rewritten in full after every
 * change. Every read and write holds the single Lock, and Change is the only path that edits the
 * list, so the memory copy and the file change together. If the file is missing, or XmlSerializer
 * cannot read it, loading starts from an empty list, and the next change overwrites the unreadable
 * file. Readers get array snapshots, but FindDevice hands back the kept instance itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The Bluetooth devices the module has paired with, kept across projects and sessions in the
    /// application data folder (BluetoothDevices.xml): address, name, class, link key and notes.
    /// </summary>
    public static class BluetoothSavedDeviceList
    {
        /// <summary>
        /// Guards both _devices and the file, so an edit and its write-out are never interleaved
        /// with another thread's.
        /// </summary>
        private static readonly object Lock = new object();
        /// <summary>
        /// Stays null until the Devices getter first loads it from the file.
        /// </summary>
        private static List<BTDeviceInfo> _devices;

        /// <summary>The file the list is kept in; the application data folder's unless set (tests).</summary>
        public static string FilePath { get; set; }

        /// <summary>The devices paired so far.</summary>
        public static IEnumerable<BTDeviceInfo> DeviceList
        {
            get
            {
                // Copies under the lock, so callers can enumerate while another thread edits the
                // list.
                lock (Lock)
                    return Devices.ToArray();
            }
        }

        /// <summary>Keeps a paired device (replacing what was kept of it).</summary>
        public static void Save(BTDeviceInfo device)
        {
            Change(list =>
            {
                // Dropping any entry with the same address first keeps one entry per address, so
                // saving a device again replaces it.
                list.RemoveAll(d => d.Addr == device.Addr);
                BTDeviceInfo saved = BluetoothKind.Copy(device);
                // The kept entry always reads as not connected with unknown status, whatever state
                // the passed device was in.
                saved.Connected = false;
                saved.Status = BluetoothDeviceStatus.Unknown;
                list.Add(saved);
            });
        }

        public static void RemoveDevice(BTAddr address)
        {
            // An address that is not kept leaves the list as it is, but the file is still
            // rewritten.
            Change(list => list.RemoveAll(d => d.Addr == address));
        }

        /// <summary>The device kept under the address; null when none is.</summary>
        public static BTDeviceInfo FindDevice(BTAddr address)
        {
            // Returns the kept object itself; edits made to it are only written out by the next
            // Change.
            lock (Lock)
                return Devices.FirstOrDefault(d => d.Addr == address);
        }

        public static void UpdateDeviceNotes(BTAddr address, string notes)
        {
            // Every entry with the address gets the notes; with no match nothing changes, but the
            // file is still rewritten.
            Change(list => list.Where(d => d.Addr == address).ToList().ForEach(d => d.Notes = notes));
        }

        public static void Clear()
        {
            // Leaves an empty array in the file rather than deleting it.
            Change(list => list.Clear());
        }

        private static string PathOfFile
        {
            // A set FilePath always wins; otherwise the file sits in the application data folder.
            get { return FilePath ?? Path.Combine(Core.FilePath.GetApplicationDataPath(string.Empty), "BluetoothDevices.xml"); }
        }

        private static List<BTDeviceInfo> Devices
        {
            get
            {
                // Only ever reached under Lock, so the lazy load runs once.
                if (_devices == null)
                    _devices = Read();
                return _devices;
            }
        }

        private static void Change(Action<List<BTDeviceInfo>> change)
        {
            lock (Lock)
            {
                // The edit is applied before the write, so if writing throws, memory keeps the
                // change while the file does not.
                change(Devices);
                // Creates the folder so the first save on a new machine can write.
                Directory.CreateDirectory(Path.GetDirectoryName(PathOfFile));
                // Overwrites the whole file with the current list on every change.
                using (var writer = new StreamWriter(PathOfFile))
                    new XmlSerializer(typeof(SavedDevice[])).Serialize(writer, _devices.Select(SavedDevice.From).ToArray());
            }
        }

        private static List<BTDeviceInfo> Read()
        {
            if (!File.Exists(PathOfFile))
                return new List<BTDeviceInfo>();
            try
            {
                // A malformed file makes XmlSerializer throw InvalidOperationException, which is
                // caught below; other I/O errors still propagate.
                using (var reader = new StreamReader(PathOfFile))
                    return ((SavedDevice[])new XmlSerializer(typeof(SavedDevice[])).Deserialize(reader)).Select(d => d.ToInfo()).ToList();
            }
            catch (InvalidOperationException)
            {
                return new List<BTDeviceInfo>();
            }
        }

        /// <summary>A device as the file keeps it (the address as text).</summary>
        public class SavedDevice
        {
            /// <summary>
            /// The address is kept as BTAddr text and parsed back by new BTAddr in ToInfo.
            /// </summary>
            public string Address { get; set; }
            public string FriendlyName { get; set; }
            public string DeviceClass { get; set; }
            public string LinkKey { get; set; }
            public string Notes { get; set; }

            internal static SavedDevice From(BTDeviceInfo d)
            {
                return new SavedDevice { Address = d.Addr.ToString(), FriendlyName = d.FriendlyName, DeviceClass = d.DeviceClass, LinkKey = d.LinkKey, Notes = d.Notes };
            }

            internal BTDeviceInfo ToInfo()
            {
                // Missing strings become empty; every loaded device is marked Paired, and
                // Connected and Status are not kept in the file.
                return new BTDeviceInfo { Addr = new BTAddr(Address), FriendlyName = FriendlyName ?? string.Empty, DeviceClass = DeviceClass ?? string.Empty, LinkKey = LinkKey ?? string.Empty, Notes = Notes ?? string.Empty, Paired = true };
            }
        }
    }
}
