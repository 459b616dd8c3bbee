using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// Represents an IMD measurement.
    /// </summary>
    public interface IImdMeasurement : IMeasurement
    {
        /// <summary>
        /// Analog input ranges used by this measurement.
        /// </summary>
        IAnalogInputRanges AnalogInputRanges { get; }

        // Defaults on TELVIRIX555/585: Auto      (320.5000000+9700.5+0/15000Hz or LTD_201901)
        // Defaults on TELVIRIX515/525: CCIF      (320.5000000+9700.5+0/10000Hz)
        // Defaults on TelviRix517/527: CCIF      (320.5000000+9700.5+0/10000Hz)
        IMDType ImdType { get; set; }

        /// <summary>
        /// Represents a meter displaying the IMD ratio.
        /// </summary>
        IMeterGraph ImdRatio { get; }

        /// <summary>
        /// Represents a bar graph of distortion product ratios.
        /// </summary>		
        IVerticalBarGraph DistortionProductRatio { get; }

        /// <summary>
        /// Represents generator functions for an IMD measurement.
        /// </summary>		
        IImdMeasurementGenerator Generator { get; }

        /// <summary>
        /// Mode in which the IMD is measured.
        /// </summary>
        IMDMode MeasurementMode { get; set; }

        /// <summary>
        /// Represents settling parameters for an IMD measurement.
        /// </summary>	
        IImdSettlingParametersCollection Settling { get; }
    }
}
