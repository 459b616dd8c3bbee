using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// Windows audio device channel settings and information.
    /// </summary>
    public interface IWindowsAudioDeviceChannelInfo
    {
        /// <summary>
        /// Name of the audio device channel.
        /// </summary>
        string Name
        {
            // All three members are read-only references.
            get;
        }

        /// <summary>
        /// Mapped Windows audio device channel.
        /// </summary>
        int Channel
        {
            // The device channel that this entry maps to.
            get;
        }

        /// <summary>
        /// Volume.
        /// </summary>
        IDoubleSetting Volume
        {
            // Read-only reference; the volume is changed through the returned setting.
            get;
        }
    }
}
