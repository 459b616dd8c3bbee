using System.Drawing;
using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// Represents the output properties of a HDMI digital output.
    /// </summary>
    public interface IHdmiOutputSettings : IDigitalOutputSettings
    {
        /// <summary>
        /// Get or set the audio format.
        /// </summary>			
        HdmiAudioFormat AudioFormat { get; set; }

        /// <summary>
        /// Get or set the video format.
        /// </summary>
        HdmiVideoFormat VideoFormat { get; set; }

        /// <summary>
        /// Get or set a value indicating whether pass through is enabled.
        /// </summary>
        bool PassThrough { get; set; }

        /// <summary>
        /// Get or set the video color.
        /// </summary>
        Color VideoColor { get; set; }

        /// <summary>
        /// Get or set the color depth.
        /// </summary>		
        HdmiColorDepth ColorDepth { get; set; }

        /// <summary>
        /// Turns HDCP encryption on the output on or off.
        /// </summary>
        bool EnableHdcpEncryption { get; set; }

        /// <summary>
        /// Gets the HDMI output metadata settings.
        /// </summary>
        IHdmiOutputMetadata Metadata { get; }

        /// <summary>
        /// Gets or sets a value indicating whether use the override N and CTS values.
        /// </summary>
        bool OverrideNCts { get; set; }

        /// <summary>
        /// Gets or sets the overridden N value.
        /// </summary>		
        int OverrideNValue { get; set; }

        /// <summary>
        /// Gets or sets the overridden CTS value.
        /// </summary>
        int OverrideCtsValue { get; set; }

        /// <summary>
        /// Gets the sink EDID.
        /// </summary>
        byte[] SinkEdid { get; }

        /// <summary>
        /// Gets a value indicating whether the EDID is valid and can be used for Bit Depth and Channel Count auto-detection.
        /// </summary>
        bool IsSinkEdidValid { get; }

        /// <summary>
        /// Get or set the CEC device which sends messages and tracks responses.
        /// </summary>
        CecDeviceType CecLogicalAddress { get; set; }

        /// <summary>
        /// Get or set a value indicating that the runtime performs a DDC query before playback.
        /// </summary>
        bool VerifyDdcInSequence { get; set; }
    }
}
