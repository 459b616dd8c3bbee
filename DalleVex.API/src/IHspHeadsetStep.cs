namespace DalleVex.API
{
    /// <summary>
    /// Represents a Bluetooth HSP Headset (HS) step.
    /// </summary>
    public interface IHspHeadsetStep : ISequenceStep
    {
        /// <summary>
        /// Disabled steps are skipped in the sequence.
        /// </summary>
        bool Enabled { get; set; }

        /// <summary>
        /// Get or set the step command.
        /// </summary>
        BluetoothHspHsCommand Command { get; set; }
    }
}
