namespace DalleVex.API
{
    /// <summary>
    /// Represents generator functions for an IMD measurement.
    /// </summary>
    public interface IImdMeasurementGenerator : IArbitraryGenerator
    {
        /// <summary>
        /// Gets the generator frequency of the first tone.
        /// </summary>
        IDoubleSetting Frequency1 { get; }

        /// <summary>
        /// Gets the generator frequency of the second tone.
        /// </summary>
        IDoubleSetting Frequency2 { get; }

        /// <summary>
        /// Get or set the state of the IMD generator.
        /// </summary>
        bool On { get; set; }

        /// <summary>
        /// Gets the IMD generator type.
        /// </summary>
        ImdGeneratorType Type { get; }

        /// <summary>
        /// Get or set the SMPTE amplitude ratio.
        /// </summary>
        SmpteGeneratorLevelRatio SmpteAmplitudeRatio { get; set; }

        /// <summary>
        /// Get or set the MOD amplitude ratio.
        /// </summary>
        ModGeneratorLevelRatio ModAmplitudeRatio { get; set; }

        /// <summary>
        /// Get or set a value indicating whether to use split mode when generating the signal.
        /// </summary>
        bool Split { get; set; }
    }
}
