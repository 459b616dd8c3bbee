using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The HDMI 2 audio return channel output of a signal path setup: the analyzer sends the
    /// return audio as the TV, negotiating the channel with the audio system or forcing it on.
    /// </summary>
    public class Hdmi2ArcOutputKind : ContainerKind, IHdmiCecTransmitter
    {
        public Hdmi2ArcOutputKind(string name = "Hdmi2ArcOutput")
            : base(name)
        {
            ArcOutputTransmitterNegotiationKind = Add(new EnumKind<ArcTransmitterNegotiation>("ArcOutputTransmitterNegotiation", ArcTransmitterNegotiation.Negotiated));
        }

        public EnumKind<ArcTransmitterNegotiation> ArcOutputTransmitterNegotiationKind { get; }

        public CecSendResult SendCecCommand(CecMessageSendFrom? sendFrom, byte? follower, byte? opcode, byte[] operands, bool validExceptions = true)
        {
            return HdmiCecTransmitter.Send(CecMessageSendFrom.ArcTx, sendFrom, follower, opcode, operands, validExceptions);
        }
    }
}
