using System.Linq;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// Windows audio device setting.
    /// </summary>
    public interface IWindowsAudioDevice
    {
        /// <summary>
        /// Windows audio device ID string.
        /// </summary>
        string Id
        {
            // Id and Name are both read-only.
            get;
        }

        /// <summary>
        /// Windows audio device name.
        /// </summary>
        string Name
        {
            get;
        }


        /// <summary>
        /// Automatically balances channel 1 volume across other channels.
        /// </summary>
        bool VolumeTrackCh1
        {
            get;
            // A plain flag; the per-channel volumes are in Channels.
            set;
        }

        /// <summary>
        /// Maps a device channel to an TelviRix analog output channel.
        /// </summary>
        /// <param name="deviceChannel">Device channel.</param>
        /// <param name="telvirixChannel">TelviRix Analog output channel.</param>
        void AssignChannel(int deviceChannel, int telvirixChannel);

        /// <summary>
        /// Unmaps a device channel from the TelviRix analog output channel.
        /// </summary>
        /// <param name="deviceChannel">Device channel.</param>
        void RemoveChannel(int deviceChannel);

        /// <summary>
        /// Gets a region object representing the TelviRix analog output channel mapped to a Windows audio device channel.
        /// </summary>
        /// <param name="telvirixChannel">TelviRix analog output channel.</param>
        /// <returns>Audio channel info of this channel assignment.</returns>
        IWindowsAudioDeviceChannelInfo GetChannelAssignment(int telvirixChannel);

        /// <summary>
        /// Automatically maps device channels to TelviRix analog output channels.
        /// </summary>
        bool AutoMap
        {
            get;
            // With AutoMap on, mappings may be made automatically rather than through
            // AssignChannel.
            set;
        }

        /// <summary>
        /// Collection of audio channels.
        /// </summary>
        IWindowsAudioDeviceChannelInfo[] Channels
        {
            // One entry per mapped channel; each holds its own Volume.
            get;
        }

        /// <summary>
        /// Source buffer length.
        /// </summary>
        int BufferLength
        {
            // Read-only.
            get;
        }
    }
}
