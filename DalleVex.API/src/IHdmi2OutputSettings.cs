/*
 * HDMI 2 output settings added to the common digital output: audio format, frame rate, resolution,
 * pass-through, color depth, CEC address, HDCP encryption, EDID saving, and automatic or manual
 * status bits.
 */
using DalleVex.API.Attributes;

namespace DalleVex.API
{
    public interface IHdmi2OutputSettings : IDigitalOutputSettings
    {
        HdmiAudioFormat AudioFormat { get; set; }
        HdmiFrameRate FrameRate { get; set; }
        HdmiVideoResolution VideoResolution { get; set; }

        bool PassThrough { get; set; }

        HdmiColorDepth ColorDepth { get; set; }

        CecDeviceType CecLogicalAddress { get; set; }
        bool EnableHdcpEncryption { get; set; }
        
        void SaveEdid(string fileName);

        bool AutoStatusBits { get; set; }

        IDigitalOutputStatusBitsSettings StatusBits { get; }
    }
}
