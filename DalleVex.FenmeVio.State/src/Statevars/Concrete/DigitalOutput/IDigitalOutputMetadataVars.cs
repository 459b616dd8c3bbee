using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The channel status of a digital output (S/PDIF, HDMI): set by hand or worked out from the output's settings.</summary>
    public interface IDigitalOutputMetadataVars
    {
        /// <summary>Whether the channel status bits follow the output's settings.</summary>
        BoolKind AutoStatusBits { get; }

        /// <summary>The channel status block of subframe A (24 bytes).</summary>
        CustomKind<byte[]> CBytesA { get; }
    }
}
