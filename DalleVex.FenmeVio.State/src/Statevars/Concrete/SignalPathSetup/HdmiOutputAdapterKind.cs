using DalleVex.API;
using DalleVex.Om.Common;
using DalleVex.Om.DigitalMetaData;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// What the HDMI and HDMI 2 outputs share: the channel status they send and the audio info
    /// frame, whose speaker allocation, channel count and their agreement follow the frame bytes.
    /// </summary>
    public abstract class HdmiOutputAdapterKind : ContainerKind, IHdmiOutputAdapter
    {
        /// <summary>The audio info frame (data bytes PB1-PB10) an output sends until told another: all fields 0 (refer to the stream, speakers FL FR).</summary>
        public static readonly byte[] DefaultAudioInfoFrame = new byte[10];

        /// <summary>The channel status an output sends until told another: all bits 0, as SPDIF's (SpdifOutputKind.DefaultCBytes).</summary>
        public static readonly byte[] DefaultCBytes = new byte[SpdifOutputKind.ChannelStatusLength];

        protected HdmiOutputAdapterKind(string name)
            : base(name)
        {
            AutoStatusBits = Add(new BoolKind("AutoStatusBits", true));
            CBytesA = Add(new CustomKind<byte[]>("CBytesA", (byte[])DefaultCBytes.Clone()));
            AutoAudioInfoFrame = Add(new BoolKind("AutoAudioInfoFrame", true));
            AudioInfoFrame = Add(new CustomKind<byte[]>("AudioInfoFrame", (byte[])DefaultAudioInfoFrame.Clone()));
            speakerAllocation = AddTransient(new EnumKind<HdmiSpeakerAllocation>("SpeakerAllocation"));
            channelCount = AddTransient(new EnumKind<AudioInfoFrameChannelCount>("ChannelCount"));
            speakerAllocationWarning = AddTransient(new EnumKind<HdmiSpeakerAllocationWarning>("SpeakerAllocationWarning"));
            AudioInfoFrame.ValueChanged += (s, e) => ReadAudioInfoFrame();
            ReadAudioInfoFrame();
        }

        private readonly EnumKind<HdmiSpeakerAllocation> speakerAllocation;
        private readonly EnumKind<AudioInfoFrameChannelCount> channelCount;
        private readonly EnumKind<HdmiSpeakerAllocationWarning> speakerAllocationWarning;

        public BoolKind AutoStatusBits { get; }

        public CustomKind<byte[]> CBytesA { get; }

        public BoolKind AutoAudioInfoFrame { get; }

        public CustomKind<byte[]> AudioInfoFrame { get; }

        public IEnumKind_ReadOnly<HdmiSpeakerAllocation> SpeakerAllocation => speakerAllocation;

        public IEnumKind_ReadOnly<AudioInfoFrameChannelCount> ChannelCount => channelCount;

        public IEnumKind_ReadOnly<HdmiSpeakerAllocationWarning> SpeakerAllocationWarning => speakerAllocationWarning;

        /// <summary>
        /// Takes the speaker allocation and channel count from the frame; a channel count other than
        /// "refer to the stream" (0) that is not the allocation's count less one gets a warning.
        /// </summary>
        private void ReadAudioInfoFrame()
        {
            var frame = new AudioInfoFrameValues(AudioInfoFrame.Value);
            var allocation = (HdmiSpeakerAllocation)frame.GetRawValue(AudioInfoFrameBits.SpeakerAllocation);
            var count = (AudioInfoFrameChannelCount)frame.GetRawValue(AudioInfoFrameBits.ChannelCount);
            bool mismatch = count != AudioInfoFrameChannelCount.ReferToHeader
                && (int)count != HdmiOutputKind.GetChannelCountFromSpeakerAllocation(allocation) - 1;
            ChangeBatch.Commit(
                new ScalarChange(speakerAllocation, allocation),
                new ScalarChange(channelCount, count),
                new ScalarChange(speakerAllocationWarning, mismatch ? HdmiSpeakerAllocationWarning.ChannelCountMismatch : HdmiSpeakerAllocationWarning.None));
        }
    }
}
