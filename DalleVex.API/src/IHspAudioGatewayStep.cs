namespace DalleVex.API
{
    /// <summary>
    /// Represents a Bluetooth HSP Audio Gateway (AG) step.
    /// </summary>
    public interface IHspAudioGatewayStep : ISequenceStep
    {
        /// <summary>
        /// Disabled steps are skipped in the sequence.
        /// </summary>
        bool Enabled { get; set; }

        /// <summary>
        /// Get or set the step command.
        /// </summary>
        BluetoothHspAgCommand Command { get; set; }
    }
}
