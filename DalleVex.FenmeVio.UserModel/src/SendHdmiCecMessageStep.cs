using API = DalleVex.API;
using DalleVex.Common;

using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;

namespace DalleVex.FenmeVio.UserModel
{
    internal class SendHdmiCecMessageStep :

        BaseSequenceStep<SendCecMessageStepKind>,
        API.ISendHdmiCecMessageStep
    {
        public SendHdmiCecMessageStep(SendCecMessageStepKind stepKind, SequenceStepCollectionKind stepCollection) :
            base(stepKind, stepCollection) { }
        // Start of custom code region

        // API wrappers
        public API.CecMessageSendFrom SendFrom
        {
            get => InvokeServices.DoInvoke(() => Step.SendFrom.Value);
            set => InvokeServices.DoInvoke(() => Step.SendFrom.Value = value);
        }

        public API.CecDeviceType MessageFollower
        {
            get => InvokeServices.DoInvoke(() => Step.Target.Value);
            set => InvokeServices.DoInvoke(() => Step.Target.Value = value);
        }

        public API.CecMessageSendType MessageType
        {
            get => InvokeServices.DoInvoke(() => Step.MessageType.Value);
            set => InvokeServices.DoInvoke(() => Step.MessageType.Value = value);
        }

        public byte MessageOpcode
        {
            // The stored id is an int; the getter truncates to the low byte, so a stored 300 reads
            // back as 44.
            get => InvokeServices.DoInvoke(() => (byte)Step.MessageId.Value);
            // Cast byte as int, since if we cast to byte, the lambda expression will return byte,
            // and Value is an int
            set => InvokeServices.DoInvoke(() => Step.MessageId.Value = (int)value);
        }

        public byte[] MessageOperands
        {
            // Hands the stored array straight to the caller; a null here reaches the caller
            // unchanged.
            get => InvokeServices.DoInvoke(() => Step.MessageBytes.Value);
            set => InvokeServices.DoInvoke(() => Step.MessageBytes.Value = value);
        }

        // End of custom code region
    }
}
