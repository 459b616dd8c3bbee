using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// An XY graph that gives the phase/delay response of a sweep.
    /// </summary>
    public interface IPhaseXYGraph : IXYGraph, IXYGraphWithLimits
    {
        /// <summary>
        /// The mode
        /// </summary>
        PhaseMode Mode { get; set; }

        /// <summary>
        /// The minimum frequency to search for when performing a phase delay measurement
        /// </summary>
        IDoubleSetting DelayMinFrequency { get; }

        /// <summary>
        /// The maximum frequency to search for when performing a phase delay measurement
        /// </summary>
        IDoubleSetting DelayMaxFrequency { get; }
    }
}
