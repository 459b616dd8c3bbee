using System;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.PpcLib;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class CoronaKind
    {
        /// <summary>The device the HDMI monitor's CEC message goes to.</summary>
        public EnumKind<CecDeviceType> CecMessageTarget { get; } = new EnumKind<CecDeviceType>("CecMessageTarget", CecDeviceType.DeviceTypeTv);

        /// <summary>The role the analyzer sends the HDMI monitor's CEC message in.</summary>
        public EnumKind<CecMessageSendFrom> CecMessageSendFrom { get; } = new EnumKind<CecMessageSendFrom>("CecMessageSendFrom", API.CecMessageSendFrom.Source);

        /// <summary>A ping, or a message of its own id and operand bytes.</summary>
        public EnumKind<CecMessageSendType> CecMessageType { get; } = new EnumKind<CecMessageSendType>("CecMessageType", CecMessageSendType.Ping);

        /// <summary>The message's opcode (a byte).</summary>
        public IntKind CecMessageId { get; } = new IntKind("CecMessageId", 0, 0, byte.MaxValue);

        /// <summary>The message's operand bytes.</summary>
        public CustomKind<byte[]> CecMessageBytes { get; } = new CustomKind<byte[]>("CecMessageBytes", new byte[0]);

        /// <summary>
        /// Sends a CEC message from the analyzer in a role to a device: a ping (no opcode and no
        /// operands) or the opcode, if any, followed by the operand bytes. The role must be
        /// possible with the active signal path (see <see cref="ValidateCecSendFrom"/>); with
        /// <paramref name="validExceptions"/> one that is not is refused with the reason, else the
        /// first possible role sends. The analyzer's address is that of its role: a playback device
        /// as source, the TV as sink or audio return transmitter, the audio system as audio return
        /// receiver.
        /// </summary>
        public CecSendResult SendCecMessage(CecMessageSendFrom sendFrom, CecDeviceType follower, byte? opcode, byte[] operands, bool validExceptions)
        {
            SignalPathSetupContext setup = ActiveSetup;
            CecMessageSendFrom role = ValidateCecSendFrom(sendFrom, validExceptions, OutputConnector.Value,
                setup != null && setup.IsInputActive(InputConnectorType.VideoUnbalanced),
                setup != null && setup.IsInputActive(InputConnectorType.VideoOptDigital),
                OmManager.Instance?.HardwareInfo);
            CecDeviceType initiator = role == API.CecMessageSendFrom.Source ? CecDeviceType.DeviceTypePlay1
                : role == API.CecMessageSendFrom.ArcRx ? CecDeviceType.DeviceTypeAudio
                : CecDeviceType.DeviceTypeTv;
            var frame = new System.Collections.Generic.List<byte> { (byte)(((int)initiator << 4) | ((int)follower & 0x0F)) };
            if (opcode != null)
                frame.Add(opcode.Value);
            frame.AddRange(operands ?? new byte[0]);
            return OmManager.Instance.SendCecMessage(frame.ToArray());
        }

        /// <summary>
        /// Whether the analyzer can send CEC messages in a role: as source its output must be HDMI,
        /// as ARC transmitter its output an ARC connection, as sink its HDMI input must be in use,
        /// as ARC receiver its ARC input; and the instrument must have CEC. With
        /// <paramref name="validExceptions"/> a role that is not possible is refused with the
        /// reason; else the role is given back when possible, or the first possible one.
        /// </summary>
        /// <param name="sinkInputOn">Whether the HDMI input the analyzer receives on is in use.</param>
        /// <param name="arcInputOn">Whether the input the analyzer receives audio return on is in use.</param>
        public static CecMessageSendFrom ValidateCecSendFrom(CecMessageSendFrom sendFrom, bool validExceptions, OutputConnectorType outputConnector,
            bool sinkInputOn, bool arcInputOn, HwInfo hardware)
        {
            APError? error = CecSendFromError(sendFrom, outputConnector, sinkInputOn, arcInputOn, hardware);
            if (error == null)
                return sendFrom;
            if (validExceptions)
                throw ApiExtensions.MakeException(error.Value);
            CecMessageSendFrom[] possible = Enum.GetValues(typeof(CecMessageSendFrom)).Cast<CecMessageSendFrom>()
                .Where(v => CecSendFromError(v, outputConnector, sinkInputOn, arcInputOn, hardware) == null)
                .ToArray();
            return possible.Length > 0 ? possible[0] : sendFrom;
        }

        private static APError? CecSendFromError(CecMessageSendFrom sendFrom, OutputConnectorType output, bool sinkInputOn, bool arcInputOn, HwInfo hardware)
        {
            if (hardware != null && !hardware.HasCecPing)
                return APError.CecSendMessageNotAvailable;
            switch (sendFrom)
            {
                case API.CecMessageSendFrom.Source:
                    return output == OutputConnectorType.DigitalHdmi || output == OutputConnectorType.DigitalHdmi2 ? (APError?)null : APError.CecSourceMessageNotAvailable;
                case API.CecMessageSendFrom.ArcTx:
                    return output == OutputConnectorType.HdmiArc || output == OutputConnectorType.Hdmi2Arc || output == OutputConnectorType.Hdmi2EArc
                        ? (APError?)null : APError.CecSendMessageOnlyAvailableForArc;
                case API.CecMessageSendFrom.Sink:
                    return sinkInputOn ? (APError?)null : APError.CecSinkMessageNotAvailable;
                case API.CecMessageSendFrom.ArcRx:
                    return arcInputOn ? (APError?)null : APError.CecSendMessageOnlyAvailableForArc;
                default:
                    return APError.CecSendMessageNotAvailable;
            }
        }
    }
}
