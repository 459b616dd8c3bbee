using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// Contains settings used to drive a jitter level sweep measurement on an <see cref="IApplication"/>.
    /// </summary>
    public interface IJitterLevelSweepGenerator : IBatchSquareWithArbGenerator, IBatchSineGenerator, IGenerator, IArbitraryGenerator, IWaveformGenerator, ISplitSineGenerator
    {
        /// <summary>
        /// Starting jitter peak level for a jitter level sweep in seconds.
        /// </summary>
        IDoubleSetting StartPeakLevel { get; }

        /// <summary>
        /// Stopping jitter peak level for a jitter level sweep in seconds.
        /// </summary>
        IDoubleSetting StopPeakLevel { get; }


        /// <summary>
        /// Settings for sweep start, stop and point spacing for a jitter level sweep.
        /// </summary>
        ISweepParameters SweepParameters { get; }


        /// <summary>
        /// Gets a <see cref="IJitterGeneratorSettings"/> that represents settings used to drive jitter synthesizer.
        /// </summary>
        IJitterGeneratorSettings JitterGeneratorSettings { get; }


    }
}
