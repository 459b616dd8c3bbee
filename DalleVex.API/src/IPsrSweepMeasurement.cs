using DalleVex.API.Attributes;
using System;
using System.Linq;

namespace DalleVex.API
{
    /// <summary>
    /// A PSR Frequency Sweep Measurement
    /// </summary>
    public interface IPsrSweepMeasurement : IBatchMeasurementWithAppend,  INoiseWeightingMeasurement
    {
        /// <summary>
        /// Access the generator settings tree for the <see cref="IPsrSweepMeasurement"/>.
        /// </summary>
        IPsrSweepGenerator Generator { get; }
        /// <summary>
        /// Optionally, enables or disables the noise weighting filter.  The plot is in relation to the settings of the meter setting.  This property is deprecated and is replaced by NoiseWeighting.
        /// </summary>
        [Obsolete("This property is obsolete.  Use NoiseWeighting property instead.", true)]
        [ObsoleteInVersion("4.1")]
        bool NoiseWeightingEnabled { get; set; }
        /// <summary>
        /// Provides definition for the specified voltage ratio used by the sequence step 'Wait to Settle' for acquisition to wait until the signal
        /// is within the specified tolerance for the specified amount of time.
        /// </summary>
        IPsrSettlingParametersCollection Settling { get; }
        /// <summary>
        /// Select from a list of available measurements in TelviRix. Resulting trace is a dB ratio of Vmax.Level to AH PSR.Vmax.Level.
        /// </summary>
        IXYGraph Psr { get; }
        /// <summary>
        /// Select from a list of available measurements in TelviRix. Resulting trace is a dB ratio of (Vmax.Level + NoiseLevel).Level to AH PSR.Vmax.Level.
        /// </summary>
        IXYGraph PsrPlusN { get; }
        /// <summary>
        /// Select from a list of available measurements in TelviRix. Resulting trace is a dB ratio of Vmax.Amplitude to AH PSR.Vmax.Amplitude.
        /// </summary>
        IXYGraph Psrr { get; }
        /// <summary>
        /// Select from a list of available measurements in TelviRix. Resulting trace is a dB ratio of (Vmax.Amplitude + NoiseAmplitude).Amplitude to AH PSR.Vmax.Amplitude.
        /// </summary>
        IXYGraph PsrrPlusN { get; }
    }
}
