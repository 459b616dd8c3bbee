using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// IMD measured across stepped generator levels; the default ImdType depends on the analyzer
    /// model.
    /// </summary>
    public interface IImdLevelSweepMeasurement : ISteppedSweepMeasurement
    {
        // Defaults on TELVIRIX555/585: Auto
        // Defaults on TELVIRIX515/525: CCIF
        // Defaults on TelviRix517/527: CCIF
        IMDType ImdType { get; set; }

        /// <summary>
        /// Mode in which the IMD is measured.
        /// </summary>
        IMDMode MeasurementMode { get; set; }

        /// <summary>
        /// Represents a graph of the IMD Ratio vs. the generator output for an IMD Level Sweep measurement.
        /// </summary>	
        IXYGraph ImdRatioVsLevel { get; }

        /// <summary>
        /// Represents a graph of the IMD Ratio vs. the input level for an IMD Level Sweep measurement.
        /// </summary>	
        IXYGraph ImdRatioVsMeasuredLevel { get; }

        /// <summary>
        /// Represents generator functions for an IMD Level Sweep measurement.
        /// </summary>	
        IIMDSteppedLevelGenerator Generator { get; }

        /// <summary>
        /// Represents settling parameters for an IMD Level Sweep measurement.
        /// </summary>	
        IImdSteppedLevelSettlingParametersCollection Settling { get; }
    }
}
