using DalleVex.API.Attributes;
using System;

namespace DalleVex.API
{
    /// <summary>
    /// An API interface to the Reference Levels Measurement
    /// </summary>
    [Obsolete("This object is obsolete.  Functions have moved to SignalPathSetup", true)]
    [ObsoleteInVersion("4.0")]
    public interface IReferenceLevelsMeasurement : IMeasurement
    {
        /// <summary>
        /// Analog input auto ranging settings
        /// </summary>
        IAnalogInputRanges AnalogInputRanges { get; }
        /// <summary>
        /// Access the generator settings for this measurement
        /// </summary>
        IReferenceLevelsGenerator Generator { get; }
        /// <summary>
        /// The meter for level
        /// </summary>
        IMeterGraph Level { get; }
        /// <summary>
        /// The meter for frequency
        /// </summary>
        IMeterGraph Frequency { get; }
        /// <summary>
        /// The meter for THD+N Ratio
        /// </summary>
        IReferenceLevelsThdNMeterGraph ThdNRatio { get; }
        /// <summary>
        /// Selects the noise weighting filter.  The plot is not in relation to the settings of the meter.
        /// </summary>
        WeightingFilterType NoiseWeighting { get; set; }

        /// <summary>
        /// Optionally, enables or disables the noise weighting filter.  The plot is in relation to the settings of the meter setting.  This property is deprecated and is replaced by NoiseWeighting.
        /// </summary>
        bool NoiseWeightingEnabled { get; set; }

        /// <summary>
        /// Sets the low pass filter for the signal
        /// </summary>
        IDoubleSetting LowpassFilterFrequency { get; }
        /// <summary>
        /// Optionally, enables or disables the low pass filter for the signal.  This property is deprecated and is replaced by LowpassFilterType
        /// </summary>
        bool LowpassFilterFrequencyEnabled { get; set; }
        /// <summary>
        /// Provides access to apply a high pass filter to the measured signal.  This property is deprecated and is replaced by HighpassFilterType
        /// </summary>
        bool HighpassFilterFrequencyEnabled { get; set; }
        /// <summary>
        /// Provides access to control the function of the high pass filter applied to the measured signal
        /// </summary>
        IDoubleSetting HighpassFilterFrequency { get; }
        /// <summary>
        /// Provides access to setting up calibrating the analyzer to a specified level based on THD+N or level measurements
        /// </summary>
        IReferenceLevelsAutoGeneratorLevelSetter AutoGeneratorLevel { get; }
        /// <summary>
        /// Provides access to the specified reference levels used in determining the final result of this measurement
        /// </summary>
        IReferences References { get; }
        /// <summary>
        /// Provides access to apply a calibration of the input references to the generator settings during a sequence
        /// </summary>
        IReferenceLevelsSequenceSettings SequenceSettings { get; }
    }
}
