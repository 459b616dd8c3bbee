namespace DalleVex.API
{
    /// <summary>
    /// An interface to the Qpeak noise measurement which yields a true peak main audio level of the measurement
    /// </summary>
    public interface IQpeakNoiseMeasurement : IMeasurement
    {
        /// <summary>
        /// Input range control for each analog channel
        /// </summary>
        IAnalogInputRanges AnalogInputRanges { get; }
        /// <summary>
        /// The qpeak level graph containing the resulting readings
        /// </summary>
        IMeterGraph Level { get; }
        /// <summary>
        /// Configures the amount of time the measurement will wait while gathering data
        /// </summary>
        IDoubleSetting AcquisitionTime { get; }

        /// <summary>
        /// Configures the delay before a measurement starts
        /// </summary>
        IDoubleSetting DelayTime { get; }

        /// <summary>
        /// Configures the weighting filter used to generate a measurement
        /// </summary>
        IQpeakNoiseGenerator Generator { get; }
    }
}
