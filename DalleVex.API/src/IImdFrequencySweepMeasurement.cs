using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// Represents an IMD Frequency Sweep measurement.
    /// </summary>
    public interface IImdFrequencySweepMeasurement : ISteppedSweepMeasurement
    {
        // Defaults on TELVIRIX555/585: Auto (320.5000000+9700.5+0/15000Hz or LTD_201901)
        // Defaults on TELVIRIX515/525: DIM30 (320.5000000+9700.5+0/10000Hz)
        // Defaults on TelviRix517/527: DIM30 (320.5000000+9700.5+0/10000Hz)
        IMDType ImdType { get; set; }
        /// <summary>
        /// Mode in which the IMD is measured.
        /// </summary>
        IMDMode MeasurementMode { get; set; }

        /// <summary>
        /// Represents generator functions for an IMD Frequency Sweep measurement.
        /// </summary>	
        IIMDFrequencySweepGenerator Generator { get; }

        /// <summary>
        /// Represents settling parameters for an IMD Frequency Sweep measurement.
        /// </summary>	
        IImdFrequencySweepSettlingParametersCollection Settling { get; }

        /// <summary>
        /// Represents the IMD Ratio graph for an IMD Frequency Sweep measurement.
        /// </summary>
        IXYGraph ImdRatio { get; }
    }
}
