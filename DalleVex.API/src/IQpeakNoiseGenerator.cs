using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// The interface for a Qpeak Noise Measurement's Generator
    /// </summary>
    public interface IQpeakNoiseGenerator : IArbitraryGenerator
    {
        /// <summary>
        /// Gets or sets the spectral shape of the noise used to generate a measurement
        /// </summary>
        NoiseShape NoiseShape { get; set; }
        /// <summary>
        /// Switches the generator's power on and off
        /// </summary>
        bool On { get; set; }

    }
}
