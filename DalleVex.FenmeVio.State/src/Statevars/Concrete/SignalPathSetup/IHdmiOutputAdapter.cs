using DalleVex.API;
using DalleVex.Om.Common;
using DalleVex.Om.DigitalMetaData;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The audio metadata an HDMI output (HDMI or HDMI 2) sends besides its channel status: the
    /// audio info frame, whether it is chosen automatically, and what the frame's speaker
    /// allocation and channel count say (HdmiOutputMetadata, HdmiAudioInfoFrameSettings).
    /// </summary>
    public interface IHdmiOutputAdapter : IDigitalOutputMetadataVars
    {
        /// <summary>Whether the output chooses the audio info frame itself.</summary>
        BoolKind AutoAudioInfoFrame { get; }

        /// <summary>The audio info frame, data bytes PB1-PB10.</summary>
        CustomKind<byte[]> AudioInfoFrame { get; }

        /// <summary>The speaker allocation the audio info frame names.</summary>
        IEnumKind_ReadOnly<HdmiSpeakerAllocation> SpeakerAllocation { get; }

        /// <summary>The channel count field of the audio info frame.</summary>
        IEnumKind_ReadOnly<AudioInfoFrameChannelCount> ChannelCount { get; }

        /// <summary>Whether the frame's channel count disagrees with its speaker allocation.</summary>
        IEnumKind_ReadOnly<HdmiSpeakerAllocationWarning> SpeakerAllocationWarning { get; }
    }
}
