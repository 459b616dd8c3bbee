using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// Represents the properties of a HDMI digital input.
    /// </summary>
    public interface IHdmiInputSettings
    {
        /// <summary>
        /// Get or set a value indicating whether CEC commands are disabled.
        /// </summary>
        bool DisableCECForwarding { get; set; }

        /// <summary>
        /// Get or set the HDMI sink device type.
        /// </summary>
        HdmiSinkEdidType SinkEdidType { get; set; }

        /// <summary>
        /// Gets or sets the custom sink EDID.
        /// </summary>
        /// <remarks>
        /// The EDID must be enabled. Use SinkEdidType property to do
        /// that. If we try to set this property when EDID is disabled,
        /// the console will not respond and the method will throw a
        /// ConsoleConnectionException.
        /// </remarks>
        byte[] SinkCustomEdid { get; set; }

        /// <summary>
        /// Reads the EDID from the file.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <returns>EDID data.</returns>
        byte[] ReadEdidFromFile(string fileName);

        /// <summary>
        /// Reads the EDID from the AUX out.
        /// </summary>
        /// <returns>The EDID data.</returns>
        byte[] ReadEdidFromAuxOut();

        /// <summary>
        /// Get or set the CEC device which mimics sink device behavior.
        /// </summary>
        CecDeviceType CecLogicalAddress { get; set; }

        /// <summary>
        /// Gets or sets the bit depth.
        /// </summary>
        /// <remarks>
        /// This property is valid in resolution "32 kHz".
        /// </remarks>
        int BitDepth { get; set; }
    }
}
