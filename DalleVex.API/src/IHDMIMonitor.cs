using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// Represents a monitor window that displays the status of a HDMI signal.
    /// </summary>
    public interface IHdmiMonitor : ISignalMonitorWindow, IDockableWindow, IDockableWindowBase
    {
        /// <summary>
        /// Audio InfoFrame values as received on the input.
        /// </summary>
        IHdmiAudioInfoFrameValues AudioInfoFrameValues { get; }

        /// <summary>
        /// These properties build a CEC message: sender, follower, message type, opcode and operand
        /// bytes.
        /// </summary>
        CecMessageSendFrom SendCecMessageFrom { get; set; }
        CecDeviceType CecMessageFollower { get; set; }
        CecMessageSendType CecMessageType { get; set; }
        byte CecMessageOpcode { get; set; }
        byte[] CecMessageOperands { get; set; }
        /// <summary>
        /// Sends the message built from the properties above and returns the outcome.
        /// </summary>
        CecSendResult SendCecMessage();

        HdmiInputVideoResolution VideoResolution { get; }

        HdmiInputFrameRate VideoRefreshRate { get; }
    }
}
