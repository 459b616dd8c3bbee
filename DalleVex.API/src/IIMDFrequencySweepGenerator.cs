namespace DalleVex.API
{
    /// <summary>
    /// Represents generator functions for an IMD Frequency Sweep measurement.
    /// </summary>		
    public interface IIMDFrequencySweepGenerator : IGenerator
    {
        /// <summary>
        /// Gets the frequency 1.
        /// </summary>
        IDoubleSetting Frequency1 { get; }

        /// <summary>
        /// Gets the frequency 2.
        /// </summary>
        IDoubleSetting Frequency2 { get; }

        /// <summary>
        /// Gets the start frequency.
        /// </summary>
        IDoubleSetting StartFrequency { get; }

        /// <summary>
        /// Gets the stop frequency.
        /// </summary>
        IDoubleSetting StopFrequency { get; }

        /// <summary>
        /// Get or set the SMPTE amplitude ratio.
        /// </summary>
        SmpteGeneratorLevelRatio SmpteAmplitudeRatio { get; set; }

        /// <summary>
        /// Get or set the MOD amplitude ratio.
        /// </summary>
        ModGeneratorLevelRatio ModAmplitudeRatio { get; set; }

        /// <summary>
        /// Get or set the sweep type.
        /// </summary>
        ImdFrequencySweepType SweepType { get; set; }

        /// <summary>
        /// Gets the sweep parameters.
        /// </summary>
        IFrequencySweepParameters SweepParameters { get; }

        /// <summary>
        /// Split mode for the generated two-tone signal.
        /// </summary>
        bool Split { get; set; }
    }
}
