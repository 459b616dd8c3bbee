namespace DalleVex.API
{
    /// <summary>
    /// Measurement source used in the Analyze Jitter Pass/Fail Meter step
    /// </summary>
    public enum MeasurementSource
    {
        /// <summary>
        /// Limits are defined on AuxPSR Detector result.
        /// </summary>
        AuxPsrDetector,

        /// <summary>
        /// Limits are defined on FreqSpectrumDom result.
        /// </summary>
        FreqSpectrumDom,

        /// <summary>
        /// Limits are defined on FreqSpectrumWeighted result.
        /// </summary>
        FreqSpectrumWeighted
    }
}
