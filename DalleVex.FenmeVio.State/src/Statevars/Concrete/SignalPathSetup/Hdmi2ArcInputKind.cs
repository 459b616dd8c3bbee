using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The HDMI 2 audio return channel input of a signal path setup: the analyzer receives the
    /// return audio as the audio system and sends the ARC commands of that role.
    /// </summary>
    public class Hdmi2ArcInputKind : ContainerKind, IHdmiCecTransmitter
    {
        public Hdmi2ArcInputKind(string name = "Hdmi2ArcInput")
            : base(name)
        {
        }

        public CecSendResult SendCecCommand(CecMessageSendFrom? sendFrom, byte? follower, byte? opcode, byte[] operands, bool validExceptions = true)
        {
            return HdmiCecTransmitter.Send(CecMessageSendFrom.ArcRx, sendFrom, follower, opcode, operands, validExceptions);
        }
    }
}
