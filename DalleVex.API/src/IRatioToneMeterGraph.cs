using DalleVex.API.Attributes;
namespace DalleVex.API
{
    /// <summary>
    /// A multitone level meter that provides access to multiple multitone tones.  This interface adds the unique ratio controls not available in the other interfaces.
    /// </summary>
    public interface IRatioToneMeterGraph : IToneMeterGraph
    {
        /// <summary>
        /// Enables or disables the reference tone and what its relative level is for relative multitone level measurements.  This value is not used for absolute multitone level measurements (dBr or dBG) measurements.
        /// Entered values for the Level reference are understood by TelviRix to be the level of the reference tones, and
        /// logarithmic distortion is scaled by 10 log(N) where N is the number of tones.
        /// </summary>
        MultitoneLevelRatioType RatioType { get; set; }
    }
}
