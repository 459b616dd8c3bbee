namespace DalleVex.API
{
    /// <summary>
    /// Windows audio format settings.
    /// </summary>
    public interface IWindowsAudioFormat
    {
        /// <summary>
        /// Sample rate.
        /// </summary>
        int SampleRate
        {
            // All format values are read-only; change them through SetSelectedFormat.
            get;
        }

        /// <summary>
        /// Number of channels.
        /// </summary>
        int NumberOfChannels
        {
            get;
        }

        /// <summary>
        /// Bits per sample.
        /// </summary>
        int BitDepth
        {
            // BitDepth and WordWidth are separate values.
            get;
        }

        /// <summary>
        /// Unit format.
        /// </summary>
        int WordWidth
        {
            get;
        }
    }
}
