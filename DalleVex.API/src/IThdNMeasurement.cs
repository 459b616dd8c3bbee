using System;
using DalleVex.API.Attributes;
namespace DalleVex.API
{
    /// <summary>
    /// THD+N Ratio Measurement.
    /// </summary>
    public interface IThdNMeasurement : IMeasurement, INoiseWeightingMeasurement, ILowpassFilterMeasurement, IHighpassFilterMeasurement
    {        
        /// <summary>
        /// Gets access to a set of analog input range settings of THD+N Ratio.
        /// </summary>
        IAnalogInputRanges AnalogInputRanges
        {
            // Read-only: range settings are changed through the returned object.
            get;
        }

        /// <summary>
        /// Gets access to a set of generator settings of THD+N Ratio.
        /// </summary>
        IThdNGenerator Generator
        {
            get;
        }

        /// <summary>
        /// The setting to turn the noise weighting filter off or select the type of noise weighting filter.
        /// </summary>
        [Obsolete("This property is obsolete.  Use NoiseWeighting property instead.", true)]
        [ObsoleteInVersion("4.1")]
        bool NoiseWeightingEnabled
        {
            // Marked obsolete with error set to true, so any use fails to compile; only the
            // declaration remains.
            get;
            set;
        }  

        /// <summary>
        /// The setting to turn the lowpass filter off or select the frequency of lowpass filter used for THD+N.
        /// </summary>
        [Obsolete("This property is obsolete.  Use LowpassFilterType property instead.", true)]
        [ObsoleteInVersion("4.1")]
        bool LowpassFilterFrequencyEnabled
        {
            // Obsolete with error set to true: any reference is a compile error.
            get;
            set;
        }

        /// <summary>
        /// The setting to turn the highpass filter off or select the frequency of highpass filter.
        /// </summary>
        [Obsolete("This property is obsolete.  Use HighpassFilterType property instead.", true)]
        [ObsoleteInVersion("4.1")]
        bool HighpassFilterFrequencyEnabled
        {
            // Obsolete with error set to true: any reference is a compile error.
            get;
            set;
        } 

        /// <summary>
        /// The THD+N Ratio meter result.
        /// </summary>
        IMeterGraph ThdNRatio
        {
            // The meter results below are read-only graph objects owned by the measurement.
            get;
        }

        /// <summary>
        /// The THD+N Level meter result.
        /// </summary>
        IMeterGraph ThdNLevel
        {
            get;
        }

        /// <summary>
        /// The THD Ratio meter result.
        /// </summary>
        IMeterGraph ThdRatio
        {
            get;
        }

        /// <summary>
        /// The THD Level meter result.
        /// </summary>
        IMeterGraph ThdLevel
        {
            get;
        }

        /// <summary>
        /// The noise ratio meter result.
        /// </summary>
        IMeterGraph NoiseRatio
        {
            get;
        }

        /// <summary>
        /// The noise level meter result.
        /// </summary>
        IMeterGraph NoiseLevel
        {
            get;
        }

        /// <summary>
        /// Distortion product level bar graph result containing the harmonic levels.
        /// </summary>
        IVerticalBarGraph DistortionProductLevel
        {
            // Per-harmonic values; the meters above give the combined figures.
            get;
        }

        /// <summary>
        /// Distortion product ratio bar graph result containing the harmonic ratios. 
        /// </summary>
        IVerticalBarGraph DistortionProductRatio
        {
            get;
        }

        /// <summary>
        /// Collection of THD+N settling parameter.
        /// </summary>
        IThdNSettlingParametersCollection Settling
        {
            // Settling for THD+N is reached through ThdN on this collection.
            get;
        }

        /// <summary>
        /// THD+N filter tuning mode.
        /// </summary>
        [ObsoleteInVersion("4.0")]
        [Obsolete("This property is obsolete.  Use NotchTuningMode instead", false)]
        FilterTuningType FilterTuningMode
        {
            // Obsolete with error set to false, so it still compiles with a warning;
            // NotchTuningMode is the replacement.
            get;
            set;
        }

        /// <summary>
        /// THD+N Notch filter tuning frequency.
        /// </summary>
        [Obsolete("This property is obsolete.  Use NotchFilterFrequency instead", false)]
        [ObsoleteInVersion("4.0")]
        IDoubleSetting FixedTuningFrequency
        {
            // Obsolete with error set to false: it compiles with a warning; NotchFilterFrequency
            // is the replacement.
            get;
        }

        /// <summary>
        /// THD+N filter notch tuning mode.
        /// </summary>
        FilterTuningType NotchTuningMode
        {
            get;
            // Replaces FilterTuningMode and uses the same FilterTuningType enum.
            set;
        }

        /// <summary>
        /// THD+N Notch filter tuning frequency.
        /// </summary>
        IDoubleSetting NotchFilterFrequency
        {
            // Replaces FixedTuningFrequency and uses the same IDoubleSetting type.
            get;
        }
    }
}
