/*
 * Wraps an ISendHdmiCecMessageStep so COM clients can configure a sequence step that sends an HDMI
 * CEC message: the sender, follower device type, message type, opcode byte and operand bytes. The
 * enum properties are cast numerically between the DalleVex.API3 and DalleVex.API types, and the
 * opcode and operands pass through as raw bytes. The usual step operations (enable, rename,
 * delete, copy, move) forward to the inner step.
 */
using System.Runtime.InteropServices;
using DalleVex.API;

namespace DalleVex.API3
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public sealed class SendHdmiCecMessageStep
    {
        internal ISendHdmiCecMessageStep Instance { get; }

        internal SendHdmiCecMessageStep(ISendHdmiCecMessageStep instance)
        {
            this.Instance = instance;
        }

        public bool Enabled
        {
            get { return Instance.Enabled; }
            set { Instance.Enabled = value; }
        }

        public CecMessageSendFrom SendFrom
        {
            get { return (CecMessageSendFrom)Instance.SendFrom; }
            set { Instance.SendFrom = (DalleVex.API.CecMessageSendFrom)value; }
        }

        public CecDeviceType MessageFollower
        {
            get { return (CecDeviceType)Instance.MessageFollower; }
            set { Instance.MessageFollower = (DalleVex.API.CecDeviceType)value; }
        }

        public CecMessageSendType MessageType
        {
            get { return (CecMessageSendType)Instance.MessageType; }
            set { Instance.MessageType = (DalleVex.API.CecMessageSendType)value; }
        }

        /// <summary>
        /// Typed as a single byte, so the opcode is limited to 0 to 255 by its type; no further
        /// check is made here.
        /// </summary>
        public byte MessageOpcode
        {
            get { return Instance.MessageOpcode; }
            set { Instance.MessageOpcode = value; }
        }

        /// <summary>
        /// The array reference is passed as is in both directions; a null or empty array is
        /// forwarded for the inner step to handle.
        /// </summary>
        public byte[] MessageOperands
        {
            get { return Instance.MessageOperands; }
            set { Instance.MessageOperands = value; }
        }

        public string Name
        {
            get { return Instance.Name; }
            set { Instance.Name = value; }
        }

        public SequenceStepType StepType
        {
            get { return (SequenceStepType)Instance.StepType; }
        }

        public bool CanDelete
        {
            get { return Instance.CanDelete; }
        }

        public int StepIndex
        {
            get { return Instance.StepIndex; }
        }

        public void Delete()
        {
            Instance.Delete();
        }

        public bool CopyToClipboard()
        {
            return Instance.CopyToClipboard();
        }

        public void MoveTo(int index)
        {
            Instance.MoveTo(index);
        }
    }
}
