namespace DalleVex.API
{
    /// <summary>
    /// Represents a setting for selecting a Windows audio device.
    /// </summary>
    public interface IWindowsAudioSettings
    {
        /// <summary>
        /// The name of the list of audio devices available for a generator or analyzer.
        /// </summary>
        string[] Devices
        {
            // Valid names for SetSelectedDevice.
            get;
        }

        /// <summary>
        /// Gets the selected audio device.
        /// </summary>
        IWindowsAudioDevice GetSelectedDevice();

        /// <summary>
        /// Sets the selected audio device.
        /// </summary>
        /// <param name="deviceName">A Window audio device name.</param>
        void SetSelectedDevice(string deviceName);

        /// <summary>
        /// Audio setting status.
        /// </summary>
        WindowsAudioStatus Status
        {
            // Read-only status.
            get;
        }

        /// <summary>
        /// Collection of available audio formats.
        /// </summary>
        IWindowsAudioFormat[] AvailableAudioFormats
        {
            // The two SetSelectedFormat overloads take either one of these objects or its four
            // values.
            get;
        }

        /// <summary>
        /// Gets the selected audio format.  
        /// </summary>
        /// <returns></returns>
        IWindowsAudioFormat GetSelectedFormat();

        /// <summary>
        /// Sets the selected audio format.
        /// </summary>
        /// <param name="sampleRate">Sample rate.</param>
        /// <param name="numberOfChannels">Number of channels.</param>
        /// <param name="bitDepth">Bits per sample.</param>
        /// <param name="wordWidth">Unit format.</param>
        void SetSelectedFormat(int sampleRate, int numberOfChannels, int bitDepth, int wordWidth);

        /// <summary>
        /// Sets the selected audio format.
        /// </summary>
        /// <param name="format">Windows audio format setting.</param>
        void SetSelectedFormat(IWindowsAudioFormat format);
    }
}
