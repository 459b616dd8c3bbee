using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The HDMI output of a signal path setup: the video it sends with the audio (format, color,
    /// color depth, encryption, pass-through), the audio format and sample rate, the N/CTS values
    /// it may be told to use instead of its own, its CEC logical address, and the audio metadata of
    /// every HDMI output (HdmiOutputAdapterKind).
    /// </summary>
    public class HdmiOutputKind : HdmiOutputAdapterKind, IHdmiCecTransmitter
    {
        /// <summary>The audio sample rates an HDMI output sends, ascending.</summary>
        private static readonly double[] RateTable = { 32000, 44100, 48000, 88200, 96000, 176400, 192000 };

        /// <summary>The color of the video frame an output sends until it is told another (opaque black, ARGB).</summary>
        public const int DefaultVideoColor = unchecked((int)0xFF000000);

        /// <summary>Speakers besides FL, FR, LFE and FC that CEA-861 allocation codes 0x00-0x1F name, by bits 2-4 of the code.</summary>
        private static readonly int[] OtherSpeakers = { 0, 1, 2, 3, 4, 2, 3, 4 };

        /// <summary>
        /// The channels a CEA-861 speaker allocation fills: FL and FR, LFE (bit 0) and FC (bit 1), and the
        /// rear or front-centre pairs of bits 2-4 (0x0B: FL FR LFE FC RL RR, 6); codes from 0x20 add
        /// height, top or wide speakers to five or six others, with LFE on odd codes.
        /// </summary>
        public static int GetChannelCountFromSpeakerAllocation(HdmiSpeakerAllocation allocation)
        {
            var code = (int)allocation;
            if (code >= 0x20)
                return (code < 0x28 ? 6 : 7) + (code & 1);
            return 2 + (code & 1) + ((code >> 1) & 1) + OtherSpeakers[(code >> 2) & 7];
        }

        public HdmiOutputKind(string name = "HdmiOutput")
            : base(name)
        {
            VideoFormat = Add(new EnumKind<HdmiVideoFormat>("VideoFormat"));
            PassThrough = Add(new BoolKind("PassThrough"));
            EnableHdcpEncryption = Add(new BoolKind("EnableHdcpEncryption"));
            VideoColor = Add(new IntKind("VideoColor", DefaultVideoColor));
            ColorDepth = Add(new EnumKind<HdmiColorDepth>("ColorDepth"));
            AudioFormat = Add(new EnumKind<HdmiAudioFormat>("AudioFormat"));
            SampleRate = Add(new DoubleKind("SampleRate", Unit.Hz, 48000, null, RateTable[0], RateTable[RateTable.Length - 1]));
            UseSwVal = Add(new BoolKind("UseSwVal"));
            SwNVal = Add(new IntKind("SwNVal", 6144, 0));
            SwCtsVal = Add(new IntKind("SwCtsVal", 74250, 0));
            LogicalAddr = Add(new EnumKind<CecDeviceType>("LogicalAddr", CecDeviceType.DeviceTypePlay1));
            ArcOutputPhysicalLayerModeKind = Add(new EnumKind<ArcPhysicalLayerMode>("ArcOutputPhysicalLayerMode", ArcPhysicalLayerMode.CommonMode));
            ArcOutputTransmitterNegotiationKind = Add(new EnumKind<ArcTransmitterNegotiation>("ArcOutputTransmitterNegotiation", ArcTransmitterNegotiation.Negotiated));
            CustomArcOutputEdid = Add(new CustomKind<byte[]>("CustomArcOutputEdid", (byte[])DefaultArcEDID.Clone()));
        }

        public EnumKind<HdmiVideoFormat> VideoFormat { get; }

        /// <summary>Whether the output passes on the video of the HDMI input.</summary>
        public BoolKind PassThrough { get; }

        public BoolKind EnableHdcpEncryption { get; }

        /// <summary>The color of the video frame sent, as ARGB.</summary>
        public IntKind VideoColor { get; }

        public EnumKind<HdmiColorDepth> ColorDepth { get; }

        public EnumKind<HdmiAudioFormat> AudioFormat { get; }

        /// <summary>The audio sample rate, one of <see cref="GetRateTable"/>.</summary>
        public DoubleKind SampleRate { get; }

        /// <summary>Whether the output uses SwNVal and SwCtsVal instead of the N and CTS it works out.</summary>
        public BoolKind UseSwVal { get; }

        public IntKind SwNVal { get; }

        public IntKind SwCtsVal { get; }

        public EnumKind<CecDeviceType> LogicalAddr { get; }

        /// <summary>The EDID the analyzer presents on its audio return channel output by default; the custom one starts as a copy of it.</summary>
        public static readonly byte[] DefaultArcEDID = EdidBuilder.Build("TelviRix ARC", 2);

        public EnumKind<ArcPhysicalLayerMode> ArcOutputPhysicalLayerModeKind { get; }

        public EnumKind<ArcTransmitterNegotiation> ArcOutputTransmitterNegotiationKind { get; }

        /// <summary>The EDID the ARC output presents when a custom one is chosen.</summary>
        public CustomKind<byte[]> CustomArcOutputEdid { get; }

        /// <summary>The sample rates the output can send, ascending (the knob steps through them).</summary>
        public double[] GetRateTable => (double[])RateTable.Clone();

        /// <summary>Sends a CEC command as the audio return channel's transmitter (the analyzer as TV) unless another role is named.</summary>
        public CecSendResult SendCecCommand(CecMessageSendFrom? sendFrom, byte? follower, byte? opcode, byte[] operands, bool validExceptions = true)
        {
            return HdmiCecTransmitter.Send(CecMessageSendFrom.ArcTx, sendFrom, follower, opcode, operands, validExceptions);
        }
    }
}
