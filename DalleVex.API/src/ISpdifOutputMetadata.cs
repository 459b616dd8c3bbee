namespace DalleVex.API
{
    /// <summary>
    /// Defines settings for the transmit (SPDIF generator) metadata parameters.
    /// </summary>
    public interface ISpdifOutputMetadata
    {
        /// <summary>
        /// Gets/Sets a boolean value to indicate if the transmitter ouputs the Status Bits A and Status Bits B parameters.
        /// </summary>
        bool AutoStatusBits { set; get; }

        /// <summary>
        /// Grets/Sets a boolean value to indicate if the digital output's Status Bits B value equals Status Bits A value for the SPDIF transmitter.
        /// </summary>
        bool StatusBitsBSameAsSubframeA { set; get; }

        /// <summary>
        /// Gets the Status Bits A settings for the SPDIF transmitter.
        /// </summary>
        IDigitalOutputStatusBitsSettings StatusBitsA { get; }

        /// <summary>
        /// Gets the Status Bits B setting for the SPDIF transmitter.
        /// </summary>
        IDigitalOutputStatusBitsSettings StatusBitsB { get; }

        /// <summary>
        /// Sets/Gets User Bytes for the SPDIF transmitter.
        /// </summary>
        byte[] UserBytes { set; get; }
    }
}
