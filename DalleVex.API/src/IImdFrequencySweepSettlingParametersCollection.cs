namespace DalleVex.API
{
    /// <summary>
    /// Represents settling parameters for an IMD Frequency Sweep measurement.
    /// </summary>
    public interface IImdFrequencySweepSettlingParametersCollection
    {
        /// <summary>
        /// Settling used for the IMD ratio result.
        /// </summary>
        ISettlingParameters ImdRatioSettlingParams { get; }
    }
}
