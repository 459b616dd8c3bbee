using System;
using System.Collections.Generic;
using System.Globalization;
using DalleVex.Core;

namespace DalleVex.Om.RealTimeComm.Internal
{
    /// <summary>The kinds of channel a Bluetooth link opens.</summary>
    public enum BluetoothChannelType
    {
        Signaling,
        Media,
        Control,
        Voice,
    }

    /// <summary>
    /// A link that the Bluetooth module reports open: the profile it serves, the channel it is, and
    /// the status values the module reports of it (<see cref="BluetoothLinkStatusField"/>: versions
    /// as text, bit rates and latencies as numbers).
    /// </summary>
    [Serializable]
    public class ConnectedLink
    {
        private readonly Dictionary<BluetoothLinkStatusField, object> _status = new Dictionary<BluetoothLinkStatusField, object>();

        public ConnectedLink(BluetoothProtocol protocol, BluetoothChannelType channelType)
        {
            Protocol = protocol;
            ChannelType = channelType;
        }

        public BluetoothProtocol Protocol { get; }
        public BluetoothChannelType ChannelType { get; }

        /// <summary>A status value of the link; the module reports only some of them for a link.</summary>
        public object this[BluetoothLinkStatusField field]
        {
            get { return _status[field]; }
            set { _status[field] = value; }
        }

        public bool HasStatusValue(BluetoothLinkStatusField field)
        {
            return _status.ContainsKey(field);
        }

        /// <summary>A status value as text (numbers in the current culture).</summary>
        public string GetStatusValue(BluetoothLinkStatusField field)
        {
            return Convert.ToString(_status[field], CultureInfo.CurrentCulture);
        }

        /// <summary>The link as the user reads it, e.g. "A2dp Media".</summary>
        public override string ToString()
        {
            return BluetoothServiceExtensions.GetChannelTypeString(Protocol, ChannelType);
        }
    }

    public static class BluetoothServiceExtensions
    {
        /// <summary>A link as the user reads it: its profile and its channel, e.g. "A2DP Media".</summary>
        public static string GetChannelTypeString(BluetoothProtocol protocol, BluetoothChannelType channelType)
        {
            return ResourceService.GetString(protocol) + " " + ResourceService.GetString(channelType);
        }
    }
}
