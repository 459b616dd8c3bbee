using DalleVex.API.Attributes;
using System;

namespace DalleVex.API
{
    /// <summary>
    /// Power supply rejection measurement at a single operating point. Noise weighting comes from
    /// INoiseWeightingMeasurement.
    /// </summary>
    public interface IPsrMeasurement : IMeasurement, INoiseWeightingMeasurement
    {
        /// <summary>
        /// Supply and ripple stimulus settings for this measurement.
        /// </summary>
        IPsrGenerator Generator { get; }
        /// <summary>
        /// Optionally, enables or disables the noise weighting filter.  The plot is in relation to the settings of the meter setting.  This property is deprecated and is replaced by NoiseWeighting.
        /// </summary>
        [Obsolete("This property is obsolete.  Use NoiseWeighting property instead.", true)]
        [ObsoleteInVersion("4.1")]
        bool NoiseWeightingEnabled { get; set; }
        /// <summary>
        /// Settling rules applied before PSR readings are taken.
        /// </summary>
        IPsrSettlingParametersCollection Settling { get; }
        /// <summary>
        /// PSR ratio meter.
        /// </summary>
        IMeterGraph Psr { get; }
        /// <summary>
        /// PSR ratio including noise.
        /// </summary>
        IMeterGraph PsrPlusN { get; }
        IMeterGraph Psrr { get; }
        IMeterGraph PsrrPlusN { get; }




    }
}
