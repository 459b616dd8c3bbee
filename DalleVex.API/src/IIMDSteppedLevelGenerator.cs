namespace DalleVex.API
{
    /// <summary>
    /// Represents signal generator functions for an IMD Stepped Level measurement.
    /// </summary>
    public interface IIMDSteppedLevelGenerator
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
        /// Get or set the SMPTE amplitude ratio.
        /// </summary>
        SmpteGeneratorLevelRatio SmpteAmplitudeRatio { get; set; }

        /// <summary>
        /// Get or set the MOD amplitude ratio.
        /// </summary>
        ModGeneratorLevelRatio ModAmplitudeRatio { get; set; }

        /// <summary>
        /// Gets the start amplitude.
        /// </summary>
        IDoubleSetting AmplitudeStart { get; }

        /// <summary>
        /// Gets the stop amplitude.
        /// </summary>
        IDoubleSetting AmplitudeStop { get; }

        /// <summary>
        /// Gets the sweep parameters.
        /// </summary>
        ISweepParameters SweepParameters { get; }

        /// <summary>
        /// Channel can be given as OutputChannelIndex or as a plain int; both overloads behave the
        /// same.
        /// </summary>
        void SetChannelEnabled(OutputChannelIndex ch, bool enabled);
        void SetChannelEnabled(int ch, bool enabled);
        bool GetChannelEnabled(OutputChannelIndex ch);
        bool GetChannelEnabled(int ch);

        /// <summary>
        /// Split mode for the generated two-tone signal.
        /// </summary>
        bool Split { get; set; }
    }
}
