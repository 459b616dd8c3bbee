namespace DalleVex.API
{
    /// <summary>
    /// Interface for waveform file settings.
    /// </summary>
    public interface IWaveformFileSettings
    {
        /// <summary>
        /// Flag if file is encoded.
        /// </summary>
        bool IsEncoded
        {
            // All members up to the channel assignment methods are read-only information about the
            // loaded file.
            get;
        }

        /// <summary>
        /// Name of the file.
        /// </summary>
        string FileName
        {
            get;
        }

        /// <summary>
        /// File description.
        /// </summary>
        string Description
        {
            get;
        }

        /// <summary>
        /// Flag if there are too many samples for the file.
        /// </summary>
        bool HasTooManySamples
        {
            // Check this before relying on the duration values.
            get;
        }

        /// <summary>
        /// Gets the channel assignment for the specified output 
        /// channel in the waveform outputs of a Multi-waveform.
        /// </summary>
        /// <param name="ch">Analog output channel index.</param>
        /// <returns>Channel assignment.</returns>
        WaveMultiChannelAssignment GetMultiWaveChannelAssignment(OutputChannelIndex ch);

        /// <summary>
        /// Sets the channel assignment for the specified output
        /// channel in the waveform outputs of a Multi-waveform.
        /// </summary>
        /// <param name="ch">Analog output channel index.</param>
        /// <param name="assignment">Channel assignment.</param>
        void SetMultiWaveChannelAssignment(OutputChannelIndex ch, WaveMultiChannelAssignment assignment);

        /// <summary>
        /// Resets all the channel assignments of a Multi-waveform to the specified setting. 
        /// </summary>
        /// <param name="setting">Waveform channel assignment.</param>
        void ResetChannelAssignments(WaveformChannelAssignments setting);

        /// <summary>
        /// Sets the bit-exact digital output option.
        /// </summary>
        bool BitExactDigitalOutput
        {
            // Independent of the offset and duration settings that follow.
            get;
            set;
        }

        /// <summary>
        /// Starting offset in number of samples.
        /// </summary>
        int StartOffsetInSamples
        {
            get;
            // StartOffsetInSamples and StartOffsetInSeconds describe the same offset in two units.
            set;
        }

        /// <summary>
        /// Starting offset in seconds.
        /// </summary>
        double StartOffsetInSeconds
        {
            get;
            // Same offset as StartOffsetInSamples, given in seconds.
            set;
        }

        /// <summary>
        /// DTS transmit rate.
        /// </summary>
        DtsTransmitRate DtsTransmitRate
        {
            get;
            // DTS settings have their own enums.
            set;
        }

        /// <summary>
        /// DTS-X pack sample rate mode.
        /// </summary>
        DtsXPackMode DtsXTransmitMode
        {
            get;
            set;
        }

        /// <summary>
        /// Wave file duration in number of samples.
        /// </summary>
        int DurationInSamples
        {
            // Read-only: the duration comes from the file, not from a setting.
            get;
        }

        /// <summary>
        /// Wave file duration in seconds.
        /// </summary>
        double DurationInSeconds
        {
            // Same duration as DurationInSamples, given in seconds.
            get;
        }

        /// <summary>
        /// Shows the wave file duration in seconds.
        /// </summary>
        bool ShowDurationInSeconds
        {
            get;
            // Changes how the duration is shown, not the duration itself.
            set;
        }
    }
}
