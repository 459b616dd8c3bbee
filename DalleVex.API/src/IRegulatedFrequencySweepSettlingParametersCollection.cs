using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// A settings interface to control advanced settings for settling settings of a Regulated Frequency Sweep Measurement
    /// </summary>
    public interface IRegulatedFrequencySweepSettlingParametersCollection
    {
        /// <summary>
        /// Provides access to settling settings for the level meter
        /// </summary>
        ISettlingParameters Level { get; }
        /// <summary>
        /// Provides access to settling settings for the rmsLevelAcPlusDc meter
        /// </summary>
        ISettlingParameters RmsLevelAcPlusDc { get; }
        /// <summary>
        /// Provides access to settling settings for the thdN meter
        /// </summary>
        ISettlingParameters ThdN { get; }



    }
}
