namespace DalleVex.API
{
    /// <summary>
    /// Represents generator functions for an IEC 60118 IMD Frequency Sweep measurement.
    /// </summary>		
    public interface IIec60118ImdFrequencySweepGenerator : IGenerator
    {
        /// <summary>
        /// Gets the frequency 1 start frequency that is automatically calculated.
        /// </summary>
        IDoubleReadOnlySetting StartFrequency1 { get; }

        /// <summary>
        /// Gets the frequency 1 stop frequency that is automatically calculated
        /// </summary>
        IDoubleReadOnlySetting StopFrequency1 { get; }

        /// <summary>
        /// Gets the frequency 2 start frequency.
        /// </summary>
        IDoubleSetting StartFrequency2 { get; }

        /// <summary>
        /// Gets the frequency 2 stop frequency.
        /// </summary>
        IDoubleSetting StopFrequency2 { get; }

        /// <summary>
        /// Gets the sweep parameters.
        /// </summary>
        IFrequencySweepParameters SweepParameters { get; }
        /// <summary>
        /// Split mode; the frequency 1 sweep range above is read-only because it is calculated
        /// automatically.
        /// </summary>
        bool Split { get; set; }
    }
}
