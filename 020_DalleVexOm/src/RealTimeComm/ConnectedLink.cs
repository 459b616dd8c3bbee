using DalleVex.API;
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

    /// <summary>A link that the Bluetooth module reports open: the profile it serves and the channel it is.</summary>
    public class ConnectedLink
    {
        public ConnectedLink(BluetoothConnectProfile protocol, BluetoothChannelType channelType)
        {
            Protocol = protocol;
            ChannelType = channelType;
        }

        public BluetoothConnectProfile Protocol { get; }
        public BluetoothChannelType ChannelType { get; }
    }

    public static class BluetoothServiceExtensions
    {
        /// <summary>A link as the user reads it: its profile and its channel, e.g. "A2DP Media".</summary>
        public static string GetChannelTypeString(BluetoothConnectProfile protocol, BluetoothChannelType channelType)
        {
            return ResourceService.GetString(protocol) + " " + ResourceService.GetString(channelType);
        }
    }
}
