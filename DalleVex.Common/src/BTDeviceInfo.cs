using System;
using DalleVex.API;

namespace DalleVex.Common
{
    /// <summary>
    /// What is known of one Bluetooth device: its address, names, pairing and connection state,
    /// the user's notes and the AVRCP events it supports (one bit per event).
    /// A device that is not found has the empty address.
    /// </summary>
    [Serializable]
    public class BTDeviceInfo
    {
        public BTAddr Addr { get; set; } = BTAddr.Empty;

        public string FriendlyName { get; set; } = string.Empty;

        public string DeviceClass { get; set; } = string.Empty;

        public string LinkKey { get; set; } = string.Empty;

        public string Notes { get; set; } = string.Empty;

        public bool Paired { get; set; }

        public bool Connected { get; set; }

        public BluetoothDeviceStatus Status { get; set; }

        public uint AvrcpEventMask { get; set; }
    }
}
