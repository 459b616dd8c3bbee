using DalleVex.API;
using System.CodeDom.Compiler;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class WindowsAudioDevice
    {
        internal readonly IWindowsAudioDevice Instance;

        internal WindowsAudioDevice(IWindowsAudioDevice instance)
        {
            this.Instance = instance;
        }

        public string Id
        {
            get
            {
                return this.Instance.Id;
            }
        }
        public string Name
        {
            get
            {
                return this.Instance.Name;
            }
        }
        public bool VolumeTrackCh1
        {
            get
            {
                return this.Instance.VolumeTrackCh1;
            }
            set
            {
                this.Instance.VolumeTrackCh1 = value;
            }
        }

        public bool AutoMap
        {
            get
            {
                return this.Instance.AutoMap;
            }
            set
            {
                this.Instance.AutoMap = value;
            }
        }
        public void AssignChannel(int deviceChannel, int telvirixChannel)
        {
            this.Instance.AssignChannel(deviceChannel, telvirixChannel);
        }
        public void RemoveChannel(int deviceChannel)
        {
            this.Instance.RemoveChannel(deviceChannel);
        }
        public DalleVex.API.IWindowsAudioDeviceChannelInfo[] Channels
        {
            get
            {
                return this.Instance.Channels;
            }
        }
        public DalleVex.API.WindowsAudioDeviceChannelInfo GetChannelAssignment(int telvirixChannel)
        {
            return new DalleVex.API.WindowsAudioDeviceChannelInfo(this.Instance.GetChannelAssignment(telvirixChannel));
        }
        public int BufferLength
        {
            get
            {
                return this.Instance.BufferLength;
            }
        }
    }
}
