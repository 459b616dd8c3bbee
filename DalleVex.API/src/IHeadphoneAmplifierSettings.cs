namespace DalleVex.API
{
    /// <summary>
    /// Settings for the headphone amplifier.
    /// </summary>
    public interface IHeadphoneAmplifierSettings
    {
        /// <summary>
        /// Get or set the headphone amplifier output.
        /// </summary>
        HeadphoneAmplifierOutput Output { get; set; }

        /// <summary>
        /// Get or set the amplifier sense channel.
        /// </summary>
        AmplifierSenseChannel SenseChannel { get; set; }

        /// <summary>
        /// Gets the headphone fault status.
        /// </summary>
        HeadphoneFaultStatus GetHpFaultStatus { get; }
    }
}
