using DalleVex.API.Attributes;
using System;

namespace DalleVex.API
{
    /// <summary>
    /// Settings for professional digital I/O
    /// </summary>
    public interface IProfessionalStatusBitsSettings
    {
        /// <summary>
        /// Select whether the audio contained in the AES/EBU or SPDIF bit stream is one or more data channels, stereo audio, or 192 kHz stereo audio.
        /// </summary>
        StatusBitsAudioMode AudioMode { get; set; }

        /// <summary>
        /// Select whether the audio data indicated in the AES/EBU or SPDIF bit stream is to be transmitted with pre-emphasis.
        /// </summary>
        StatusBitsEmphasisProfessional Emphasis { get; set; }

        /// <summary>
        /// The audio sample frequency contained in the AES/EBU or SPDIF bit stream can be changed.
        /// </summary>
        StatusBitsLock Lock { get; set; }

        /// <summary>
        /// The channels in the AES/EBU or SPDIF bit stream are two independent channels, one primary signal and an associated signal, or stereo audio.
        /// </summary>
        StatusBitsChannelMode ChannelMode { get; set; }

        /// <summary>
        /// Select whether or not to format the inserted User Data in the AES/EBU or SPDIF bit stream.
        /// </summary>
        StatusBitsUserBitsManagement UserBitsManagement { get; set; }

        /// <summary>
        /// Select whether or not to format the inserted Auxiliary Sample bits in the AES/EBU or SPDIF bit stream.
        /// </summary>
        StatusBitsAuxSampleBit AuxBits { get; set; }

        /// <summary>
        /// Select whether or not to use the Source Word Length Byte (Byte 4).
        /// </summary>
        StatusBitsWordLength20Bits SourceWordLength20Bits { get; set; }

        /// <summary>
        /// Select whether or not to use the Source Word Length Byte (Byte 4).
        /// </summary>
        StatusBitsWordLength24Bits SourceWordLength24Bits { get; set; }

        /// <summary>
        /// Select whether to insert the level at which the outputs will be aligned using the Alignment Level Bits.
        /// </summary>
        StatusBitsAlignmentLevel AlignmentLevel { get; set; }

        /// <summary>
        /// Select whether the transmitted AES/EBU or SPDIF bit stream contains normal single or stereo audio (2 channel), or carries a six or eight channel stream.
        /// </summary>
        StatusBitsMultichannelMode MultichannelMode { get; set; }

        /// <summary>
        /// Set the Channel 1 through 8 Number Bits to the number that will maintain proper phase correlation within the studio. Valid numbers are 1-8.
        /// </summary>
        int ChannelNumber { get; set; }

        /// <summary>
        /// Set the sample frequency sent in the AES/EBU or SPDIF bit stream.
        /// </summary>
        StatusBitsSamplingFrequencyProfessional SamplingFrequency { get; set; }

        /// <summary>
        /// Select what sample rate multiplier to apply to the specified sample frequency.
        /// </summary>
        StatusBitsSampleFrequencyScaling SamplingFrequencyScaling { get; set; }

        /// <summary>
        /// This bit is used to designate the mode of operation of options, such as phase-lock loop (PLL) in audio sample rate converters (digital audio reference signal).
        /// </summary>
        StatusBitsDars DARS { get; set; }

        /// <summary>
        /// Set Channel Origin Character Codes for channels 1 through 8. Valid characters are 0-9, A-Z, a-z, space, and +- ./
        /// </summary>
        string ChannelOrigin { get; set; }

        /// <summary>
        /// Set Channel Destination Character Codes for channels 1 through 8. Valid characters are 0-9, A-Z, a-z, space, and +- ./
        /// </summary>
        string ChannelDest { get; set; }

        /// <summary>
        /// Set the Local Address Code for identification of a location for channels 1 through 8. Permitted values are 0 through FFF hex.
        /// </summary>
        int LocalAddress { get; set; }

        /// <summary>
        /// Set the 24-hour binary Time of Day Character for channels 1 through 8. Allowed values are 0 through 1FFFF hex.
        /// </summary>
        int TimeOfDay { get; set; }

        /// <summary>
        /// Selects whether the reliability bits are valid, or if they are not actual reliability bits, can be used for data handling in equipment capable of handling AES/EBU or SPDIF data.
        /// </summary>
        StatusBitsReliability Reliability0_5 { get; set; }

        /// <summary>
        /// Selects whether the reliability bits are valid, or if they are not actual reliability bits, can be used for data handling in equipment capable of handling AES/EBU or SPDIF data.
        /// </summary>
        StatusBitsReliability Reliability6_13 { get; set; }

        /// <summary>
        /// Selects whether the reliability bits are valid, or if they are not actual reliability bits, can be used for data handling in equipment capable of handling AES/EBU or SPDIF data.
        /// </summary>
        StatusBitsReliability Reliability14_17 { get; set; }

        /// <summary>
        /// Selects whether the reliability bits are valid, or if they are not actual reliability bits, can be used for data handling in equipment capable of handling AES/EBU or SPDIF data.
        /// </summary>
        StatusBitsReliability Reliability18_21 { get; set; }

    }
}
