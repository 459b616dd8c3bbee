using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// Represents IMD generator functions.
    /// </summary>
    public interface IImdGeneratorSettings : IGeneratorChannelAssignments
    {
        // Non-Zero values between 0-25Hz are not supported.
        IDoubleSetting Frequency1 { get; }

        // Non-Zero values between 0-25Hz are not supported.
        IDoubleSetting Frequency2 { get; }

        /// <summary>
        /// Get or set the IMD generator type.
        /// </summary>
        ImdGeneratorSignalType SignalType { get; set; }

        /// <summary>
        /// Get or set a value indicating whether to use split mode when generating the signal.
        /// </summary>
        bool Split { get; set; }

        /// <summary>
        /// Get or set the ratio of frequency 1 to the frequency 2.
        /// </summary>
        double Frequency1ToFrequency2AmplitudeRatio { get; set; }
    }
}
