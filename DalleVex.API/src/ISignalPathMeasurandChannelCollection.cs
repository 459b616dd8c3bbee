using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// An interface that represents a collection of per-measurand channel settings.
    /// </summary>
    public interface ISignalPathMeasurandChannelCollection : ISignalPathInputCalibrationSettings 
	{
        /// <summary>The number of channels.</summary>
        int Count { get; set; }

        /// <summary>Get the settings for an individual channel.</summary>
        /// <param name="index">The 0-based index of the channel to get the settings for.</param>
        /// <returns>The settings for the channel with that 0-based index.</returns>
        ISignalPathMeasurandChannel this[int index] { get; }

        /// <summary>
        /// Resets the individual calibration values for the measurand to defaults.
        /// </summary>
        void ResetCalibrationValues();
    }
}
