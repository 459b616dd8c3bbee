using DalleVex.API;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class WindowsAudioDeviceChannelInfo
    {
        internal readonly IWindowsAudioDeviceChannelInfo Instance;

        internal WindowsAudioDeviceChannelInfo(IWindowsAudioDeviceChannelInfo instance)
        {
            this.Instance = instance;
        }

        public string Name
        {
            get
            {
                return this.Instance.Name;
            }
        }
        public int Channel
        {
            get
            {
                return this.Instance.Channel;
            }
        }

        public DalleVex.API.DoubleSetting Volume
        {
            get
            {
                return new DalleVex.API.DoubleSetting(this.Instance.Volume);
            }
        }
    }
}
