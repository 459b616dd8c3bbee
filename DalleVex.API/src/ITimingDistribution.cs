namespace DalleVex.API
{
    /// <summary>
    /// Timing distribution settings.
    /// </summary>
    public interface ITimingDistribution
    {
        /// <summary>
        /// Number of cycles settings.
        /// </summary>
        IDoubleSetting Cycles
        {
            // Cycles and Time are separate settings of the same distribution.
            get;
        }

        /// <summary>
        /// Total time settings.
        /// </summary>
        IDoubleSetting Time
        {
            get;
        }

        /// <summary>
        /// Crossover frequency.
        /// </summary>
        IDoubleReadOnlySetting CrossOverFreq
        {
            // Read-only setting: it is reported, not set.
            get;
        }
    }
}
