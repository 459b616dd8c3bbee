namespace DalleVex.API
{
    /// <summary>
    /// Represents a Bluetooth HFP Audio Gateway (AG) step.
    /// </summary>
    public interface IHfpAudioGatewayStep : ISequenceStep
    {
        /// <summary>
        /// Step is only run when Enabled is set.
        /// </summary>
        bool Enabled { get; set; }

        /// <summary>
        /// Command the Audio Gateway sends when the step runs.
        /// </summary>
        BluetoothHfpAgCommand Command { get; set; }
    }
}
