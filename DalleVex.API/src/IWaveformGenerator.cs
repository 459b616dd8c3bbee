using System;

namespace DalleVex.API
{
    /// <summary>
    /// Types with a waveform generator.
    /// </summary>
    public interface IWaveformGenerator
    {
        /// <summary>
        /// Waveform.
        /// </summary>
        string Waveform
        {
            get;
            // Valid values are listed in WaveformNames.
            set;
        }

        /// <summary>
        /// Array of the names of all the available waveforms. Use this to populate a list box. You store the index of the last selected name in the test script.
        /// </summary>
        string[] WaveformNames
        {
            // The valid choices for Waveform.
            get;
        }
    }
}
