namespace DalleVex.API
{
    /// <summary>
    /// Represents settling parameters for an IEC 60118 IMD Frequency Sweep measurement.
    /// </summary>
    public interface IIec60118ImdFrequencySweepSettlingParametersCollection
    {
        /// <summary>
        /// Settling for the total frequency distortion result.
        /// </summary>
        ISettlingParameters TotalFrequencyDistortionSettlingParams { get; }
    }
}
