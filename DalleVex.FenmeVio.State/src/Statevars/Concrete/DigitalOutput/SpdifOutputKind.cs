using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The metadata the S/PDIF (AES3) output sends: the channel status blocks of subframes A and
    /// B (24 bytes each; B follows A unless told otherwise) and the user bits of subframe A.
    /// </summary>
    public class SpdifOutputKind : ContainerKind, IDigitalOutputMetadataVars
    {
        /// <summary>The bytes of a channel status block.</summary>
        public const int ChannelStatusLength = 24;

        /// <summary>A block's channel status a new output sends: consumer format, linear PCM, nothing else set.</summary>
        public static readonly byte[] DefaultCBytes = new byte[ChannelStatusLength];

        /// <summary>The user bits of a block a new output sends: all clear.</summary>
        public static readonly byte[] DefaultUBytes = new byte[ChannelStatusLength];

        public SpdifOutputKind(string name = "SpdifOutput")
            : base(name)
        {
            AutoStatusBits = Add(new BoolKind("AutoStatusBits", true));
            CBytesA = Add(new CustomKind<byte[]>("CBytesA", (byte[])DefaultCBytes.Clone()));
            StatusBitsTrackA = Add(new BoolKind("StatusBitsTrackA", true));
            CBytesB = Add(new CustomKind<byte[]>("CBytesB", (byte[])DefaultCBytes.Clone()));
            UBytes = Add(new CustomKind<byte[]>("UBytes", (byte[])DefaultUBytes.Clone()));
            CBytesA.ValueChanged += (s, e) => FollowA();
            StatusBitsTrackA.ValueChanged += (s, e) => FollowA();
        }

        public BoolKind AutoStatusBits { get; }

        public CustomKind<byte[]> CBytesA { get; }

        /// <summary>Whether subframe B sends subframe A's channel status.</summary>
        public BoolKind StatusBitsTrackA { get; }

        public CustomKind<byte[]> CBytesB { get; }

        /// <summary>The user bits of subframe A.</summary>
        public CustomKind<byte[]> UBytes { get; }

        private void FollowA()
        {
            if (StatusBitsTrackA.Value)
                CBytesB.Value = (byte[])CBytesA.Value.Clone();
        }
    }
}
