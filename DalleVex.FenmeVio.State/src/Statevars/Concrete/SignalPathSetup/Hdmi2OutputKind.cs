using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The HDMI 2 output of a signal path setup: the video it sends with the audio (resolution,
    /// frame rate, color depth, encryption, pass-through), the audio format, its CEC logical
    /// address, and the audio metadata of every HDMI output.
    /// </summary>
    public class Hdmi2OutputKind : HdmiOutputAdapterKind
    {
        public Hdmi2OutputKind(string name = "Hdmi2Output")
            : base(name)
        {
            VideoResolution = Add(new EnumKind<HdmiVideoResolution>("VideoResolution", HdmiVideoResolution.Resolution1080p));
            FrameRate = Add(new EnumKind<HdmiFrameRate>("FrameRate", HdmiFrameRate.Hz60p));
            ColorDepth = Add(new EnumKind<HdmiColorDepth>("ColorDepth", HdmiColorDepth.Cd8));
            AudioFormat = Add(new EnumKind<HdmiAudioFormat>("AudioFormat"));
            PassThrough = Add(new BoolKind("PassThrough"));
            EnableHdcpEncryption = Add(new BoolKind("EnableHdcpEncryption"));
            LogicalAddr = Add(new EnumKind<CecDeviceType>("LogicalAddr", CecDeviceType.DeviceTypePlay1));
        }

        public EnumKind<HdmiVideoResolution> VideoResolution { get; }

        public EnumKind<HdmiFrameRate> FrameRate { get; }

        public EnumKind<HdmiColorDepth> ColorDepth { get; }

        public EnumKind<HdmiAudioFormat> AudioFormat { get; }

        /// <summary>Whether the output passes on the video of the HDMI input.</summary>
        public BoolKind PassThrough { get; }

        public BoolKind EnableHdcpEncryption { get; }

        public EnumKind<CecDeviceType> LogicalAddr { get; }
    }
}
