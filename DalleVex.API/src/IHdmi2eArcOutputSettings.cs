namespace DalleVex.API
{
    /// <summary>
    /// Represents the audio properties of a HDMI 2.1 eARC digital output.
    /// </summary>
    public interface IHdmi2EArcOutputSettings : IDigitalOutputSettings
    {
        /// <summary>
        /// Get or set the maximum audio format supported by the receiver.
        /// </summary>		
        EArcAudioFormat AudioFormat { get; set; }

        /// <summary>
        /// Saves the capability data structure to a file and returns a bool result.
        /// </summary>
        bool SaveCds(string fileName);
    }
}
