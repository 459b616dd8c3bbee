using System;

namespace DalleVex.API
{
    /// <summary>
    /// Tone crosstalk meter graph representation.
    /// </summary>
    public interface IToneCrosstalkMeterGraph : IMeterGraph
    {
        /// <summary>
        /// Number of crosstalk tones in use.
        /// </summary>
        int CrosstalkToneCount
        {
            // Valid values of CrosstalkToneIndex are assumed to be 0 through CrosstalkToneCount
            // minus one.
            get;
        }

        /// <summary>
        /// Index of the crosstalk tone to use for the next acquisition.
        /// </summary>
        int CrosstalkToneIndex
        {
            get;
            // Takes effect at the next acquisition, not on data already shown.
            set;
        }

        /// <summary>
        /// Array of string represntations of stimulus tone names.
        /// </summary>
        string[] Tones
        {
            get;
        }
    }
}
