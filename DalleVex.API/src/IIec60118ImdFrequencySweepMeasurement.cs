namespace DalleVex.API
{
    /// <summary>
    /// Represents an IEC 60118 IMD Frequency Sweep measurement.
    /// </summary>
    public interface IIec60118ImdFrequencySweepMeasurement : IBatchMeasurementWithAppend
    {
        /// <summary>
        /// Represents generator functions for an IEC 60118 IMD Frequency Sweep measurement.
        /// </summary>	
        IIec60118ImdFrequencySweepGenerator Generator { get; }

        /// <summary>
        /// Represents settling parameters for an IEC 60118 IMD Frequency Sweep measurement.
        /// </summary>	
        IIec60118ImdFrequencySweepSettlingParametersCollection SettlingParams { get; }

        /// <summary>
        /// Represents a graph of total frequency distortion.
        /// </summary>
        IXYGraph TotalDifferenceFrequencyDistortion { get; }

        /// <summary>
        /// Represents a difference frequency distortion graph.
        /// </summary>
        IDifferenceFrequencyDistortionXyGraph DifferenceFrequencyDistortion { get; }
    }
}
