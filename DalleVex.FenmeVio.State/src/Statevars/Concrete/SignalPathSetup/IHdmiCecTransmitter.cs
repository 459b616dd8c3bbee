using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// An HDMI connector of a signal path setup that the analyzer sends CEC commands through (the
    /// audio return channel commands of the API and the send-CEC dialog).
    /// </summary>
    public interface IHdmiCecTransmitter
    {
        /// <summary>
        /// Sends a CEC command: the opcode, if any, and its operands. <paramref name="sendFrom"/>
        /// null sends in the connector's own role, <paramref name="follower"/> null to the device at
        /// the other end of that role's link (else the logical address 0-15). With
        /// <paramref name="validExceptions"/> a role the signal path does not allow is refused with
        /// the reason (see <see cref="CoronaKind.SendCecMessage"/>).
        /// </summary>
        CecSendResult SendCecCommand(CecMessageSendFrom? sendFrom, byte? follower, byte? opcode, byte[] operands, bool validExceptions = true);
    }

    /// <summary>The sending the HDMI connectors share: each names only its own role.</summary>
    public static class HdmiCecTransmitter
    {
        public static CecSendResult Send(CecMessageSendFrom role, CecMessageSendFrom? sendFrom, byte? follower, byte? opcode, byte[] operands, bool validExceptions)
        {
            CecMessageSendFrom from = sendFrom ?? role;
            CecDeviceType to = follower.HasValue ? (CecDeviceType)(follower.Value & 0x0F) : LinkPartner(from);
            return OmManager.Instance.Statebase.SendCecMessage(from, to, opcode, operands, validExceptions);
        }

        /// <summary>
        /// The device at the other end: an audio return receiver talks to the TV and a transmitter
        /// to the audio system; a source talks to the TV and a sink to the playback device.
        /// </summary>
        private static CecDeviceType LinkPartner(CecMessageSendFrom from)
        {
            switch (from)
            {
                case CecMessageSendFrom.ArcTx:
                    return CecDeviceType.DeviceTypeAudio;
                case CecMessageSendFrom.Sink:
                    return CecDeviceType.DeviceTypePlay1;
                default:
                    return CecDeviceType.DeviceTypeTv;
            }
        }
    }
}
