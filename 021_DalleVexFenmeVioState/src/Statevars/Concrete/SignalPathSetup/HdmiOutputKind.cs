using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The HDMI output of a signal path setup: the video it sends with the audio (format, color,
    /// color depth, encryption, pass-through), the audio format and sample rate, the N/CTS values
    /// it may be told to use instead of its own, and its CEC logical address.
    /// </summary>
    public class HdmiOutputKind : ContainerKind
    {
        /// <summary>The audio sample rates an HDMI output sends, ascending.</summary>
        private static readonly double[] RateTable = { 32000, 44100, 48000, 88200, 96000, 176400, 192000 };

        /// <summary>The color of the video frame an output sends until it is told another (opaque black, ARGB).</summary>
        public const int DefaultVideoColor = unchecked((int)0xFF000000);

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

        /// <summary>The sample rates the output can send, ascending (the knob steps through them).</summary>
        public double[] GetRateTable => (double[])RateTable.Clone();
    }
}
