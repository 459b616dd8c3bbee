using DalleVex.API.Attributes;

namespace DalleVex.API
{
    /// <summary>
    /// A settings interface to control advanced settings for physical quantity regulation in a Regulated Frequency Sweep Measurement
    /// </summary>
    public interface IRegulatedFrequencySweepRegulationSettings : ITargetChannelRegulationSettings
    {

        /// <summary>
        /// Optionally, checks whether all channels selected are within specified level before exiting the regulation loop (true) or checks for the target value to be reached on a single channel only (false)
        /// </summary>
        bool MeasureAllChannels { get; set; }
    }
}
