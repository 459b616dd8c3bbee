using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// Input settings for an HDMI ARC port.
    /// </summary>
    public interface IHdmiArcInputSettings : ICommonDigitalInputSettings
    {
        /// <summary>
        /// Physical layer mode used by the ARC link.
        /// </summary>
        ArcPhysicalLayerMode PhysicalLayer { get; set; }

        // This will throw a CommandFailedException if the sink does not support CEC commands.
        // Set the CEC Logical address on the Input View to send a message
        void SendCec(CecCommandTypeEnum command);

        // This property is valid in resolution "32 kHz"
        int BitDepth { get; set; }
    }
}
