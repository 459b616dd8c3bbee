using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// Output settings for an HDMI 2 ARC digital port.
    /// </summary>
    public interface IHdmi2ArcOutputSettings : IDigitalOutputSettings
    {
        // This will throw a CommandFailedException if the sink does not support CEC commands.
        // Set the CEC Logical address on the Output View to send a message
        void SendCec(CecCommandTypeEnum command);
        
        // ArcTransmitterNegotiation.ARCAndCML is available when using Cascaded Mode but not Fixed Mode
        ArcTransmitterNegotiation TransmitterNegotiation { get; set; }
    }
}
