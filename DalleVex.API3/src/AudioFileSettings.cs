/*
 * Exposes an audio file's sample rate and channel count to COM clients, with the sample rate
 * wrapped in a DoubleSetting.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public sealed class AudioFileSettings
    {
        internal IAudioFileSettings Instance { get; }

        internal AudioFileSettings(IAudioFileSettings instance)
        {
            Instance = instance;
        }

        /// <summary>
        /// Each read creates a new DoubleSetting around the wrapped sample-rate setting.
        /// </summary>
        public DoubleSetting SampleRate => new DoubleSetting(Instance.SampleRate);

        public int ChannelCount
        {
            get => Instance.ChannelCount;
            set => Instance.ChannelCount = value;
        }
    }
}
