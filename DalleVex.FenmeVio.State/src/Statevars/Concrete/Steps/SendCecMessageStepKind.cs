using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>Sends an HDMI CEC message (a ping, or an opcode with operand bytes) to a device, in one of the analyzer's roles.</summary>
    public class SendCecMessageStepKind : SequenceStepKind
    {
        public SendCecMessageStepKind()
        {
            SendFrom = Add(new EnumKind<CecMessageSendFrom>("SendFrom", CecMessageSendFrom.Source));
            Target = Add(new EnumKind<CecDeviceType>("Target", CecDeviceType.DeviceTypeTv));
            MessageType = Add(new EnumKind<CecMessageSendType>("MessageType", CecMessageSendType.Ping));
            MessageId = Add(new IntKind("MessageId", 0, 0, byte.MaxValue));
            MessageBytes = Add(new CustomKind<byte[]>("MessageBytes", new byte[0]));
        }

        public override SequenceStepType StepType
        {
            get { return SequenceStepType.HdmiSendCecCommand; }
        }

        public EnumKind<CecMessageSendFrom> SendFrom { get; }

        public EnumKind<CecDeviceType> Target { get; }

        public EnumKind<CecMessageSendType> MessageType { get; }

        /// <summary>The opcode (a byte).</summary>
        public IntKind MessageId { get; }

        public CustomKind<byte[]> MessageBytes { get; }

        /// <summary>A new step for a signal path: it sends in a role the path's connectors allow.</summary>
        public static SendCecMessageStepKind CreateStep(SignalPathSetupContext setup)
        {
            var step = new SendCecMessageStepKind();
            step.SendFrom.Value = CoronaKind.ValidateCecSendFrom(CecMessageSendFrom.Source, false, setup.OutputConnector.Value,
                setup.IsInputActive(InputConnectorType.VideoUnbalanced), setup.IsInputActive(InputConnectorType.VideoOptDigital), OmManager.Instance?.HardwareInfo);
            return step;
        }
    }
}
