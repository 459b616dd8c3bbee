namespace DalleVex.API
{
    /// <summary>
    /// Represents settling parameters for an IMD Stepped Level measurement.
    /// </summary>
    public interface IImdSteppedLevelSettlingParametersCollection
    {
        /// <summary>
        /// Separate settling for the IMD ratio and for the measured level.
        /// </summary>
        ISettlingParameters ImdRatioSettlingParams { get; }
        ISettlingParameters MeasuredLevelSettlingParams { get; }
    }
}
