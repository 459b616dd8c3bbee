using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// Output settings for an HDMI ARC port.
    /// </summary>
    public interface IHdmiArcOutputSettings : IDigitalOutputSettings
    {
        ArcPhysicalLayerMode PhysicalLayer { get; set; }
        ArcTransmitterNegotiation TransmitterNegotiation { get; set; }

        // Custom EDID is only used when connecting via Cascade Link
        byte[] CustomEdid { get; set; }

        // This will throw a CommandFailedException if the sink does not support CEC commands.
        // Set the CEC Logical address on the Output View to send a message
        void SendCec(CecCommandTypeEnum command);
    }
}
