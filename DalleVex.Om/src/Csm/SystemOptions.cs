namespace DalleVex.Om.Csm
{
    /// <summary>
    /// What the program asks of the instrument connection when it completes it (OmManager.FinishConnect):
    /// the device options, the lowest frequency the measurements must reach, and the caching choices.
    /// </summary>
    public class SystemOptions
    {
        public DeviceOptions DeviceOptions { get; set; } = new DeviceOptions();

        /// <summary>The lowest frequency of interest, in Hz (5 by default, 20 with full frequency response).</summary>
        public double MinimumFrequencyOfInterest { get; set; } = 5;

        /// <summary>Cache acquired data to disk rather than keeping it in memory.</summary>
        public bool EnableCacheToDisk { get; set; }

        /// <summary>Allow a delay for a second device under test.</summary>
        public bool EnableSecondDutDelay { get; set; }
    }
}
