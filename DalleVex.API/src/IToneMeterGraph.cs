using System;

namespace DalleVex.API
{
    /// <summary>
    /// Tone meter graph representation.
    /// </summary>
    public interface IToneMeterGraph : IMeterGraph
    {
        /// <summary>
        /// Number of tones in use used by the meter graph.
        /// </summary>
        int ToneCount
        {
            // Bounds SelectedToneIndex and the length of Tones.
            get;
        }

        /// <summary>
        /// Determines if the selected tone is a crosstalk tone.
        /// </summary>
        bool IsSelectedToneCrosstalk
        {
            // Reflects whichever tone SelectedToneIndex currently points at.
            get;            
        }

        /// <summary>
        /// Index of the tone to use for the next acquisition
        /// </summary>
        int SelectedToneIndex
        {
            get;
            // Takes effect at the next acquisition; data already shown is not recalculated.
            set;
        }

        /// <summary>
        /// Array of string representations of stimulus/crosstalk tone names.
        /// </summary>
        string[] Tones
        {
            get;
        }
    }
}
