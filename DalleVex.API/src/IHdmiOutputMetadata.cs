namespace DalleVex.API
{
    /// <summary>
    /// Represents the metadata settings of a HDMI digital output.
    /// </summary>
    public interface IHdmiOutputMetadata
    {
        /// <summary>
        /// AutoStatusBits decides whether StatusBits are set automatically.
        /// </summary>
        bool AutoStatusBits { get; set; }

        IDigitalOutputStatusBitsSettings StatusBits { get; }

        /// <summary>
        /// InfoFrame settings sent along with the audio.
        /// </summary>
        IHdmiAudioInfoFrameSettings AudioInfoFrames { get; }
    }
}
