namespace DalleVex.API
{
    /// <summary>
    /// Represents the audio functions of a HDMI output generator.
    /// </summary>
    public interface IHdmiAudioInfoFrameSettings
    {
        /// <summary>
        /// Get or set a value indicating whether the SampleSize, SamplingFrequency, ChannelCount, SpeakerAllocation, and AudioCodingType should be set to track the output setup.
        /// </summary>
        bool Auto { get; set; }

        /// <summary>
        /// Get or set the HDMI speaker allocation.
        /// </summary>
        HdmiSpeakerAllocation SpeakerAllocation { get; set; }

        /// <summary>
        /// Raw bytes of the audio InfoFrame; the typed properties in this interface describe the
        /// same frame.
        /// </summary>
        byte[] InfoFrameBytes { get; set; }

        /// <summary>
        /// Get or set the HDMI audio coding type.
        /// </summary>
        AudioInfoFrameCodingType CodingType { get; set; }

        /// <summary>
        /// Get or set the HDMI audio channel count.
        /// </summary>
        AudioInfoFrameChannelCount ChannelCount { get; set; }

        /// <summary>
        /// Get or set the HDMI audio sampling frequency.
        /// </summary>
        AudioInfoFrameSamplingFrequency SamplingFrequency { get; set; }

        /// <summary>
        /// Get or set the HDMI audio sample size.
        /// </summary>
        AudioInfoFrameSampleSize SampleSize { get; set; }

        /// <summary>
        /// Get or set the HDMI audio level shift.
        /// </summary>
        AudioInfoFrameLevelShiftValue LevelShift { get; set; }

        /// <summary>
        /// Get or set the HDMI audio downmix inhibit flag.
        /// </summary>
        AudioInfoFrameInhibitDownmixFlag Downmix { get; set; }
    }

    /// <summary>
    /// Represents the audio functions of a HDMI output generator.
    /// </summary>
    public interface IHdmiAudioInfoFrameValues
    {
        /// <summary>
        /// Read-only values of the audio InfoFrame as received, together with link status.
        /// </summary>
        HdmiSpeakerAllocation SpeakerAllocation { get; }
        byte[] InfoFrameBytes { get; }
        AudioInfoFrameCodingType CodingType { get; }
        AudioInfoFrameChannelCount ChannelCount { get; }
        AudioInfoFrameSamplingFrequency SamplingFrequency { get; }
        AudioInfoFrameSampleSize SampleSize { get; }
        AudioInfoFrameLevelShiftValue LevelShift { get; }
        AudioInfoFrameInhibitDownmixFlag Downmix { get; }
        /// <summary>
        /// N and CTS are the audio clock regeneration values reported for the link.
        /// </summary>
        int N { get; }
        int CTS { get; }
        bool AvMute { get; }
        /// <summary>
        /// Hbr tells whether the audio is sent as high bit rate audio.
        /// </summary>
        bool Hbr { get; }
        string AudioLayout { get; }
        bool HdcpDecrypting { get; }
    }
}
