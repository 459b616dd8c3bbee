using DalleVex.API.Attributes;
using System;

namespace DalleVex.API
{
    /// <summary>
    /// Values of incoming status bits in professional mode
    /// </summary>
    public interface IProfessionalStatusBitsValues
    {
        /// <summary>
        /// Did we detect stereo, multi-channel or 192k in the AES/EBU or SDPIF bit stream?
        /// </summary>
        StatusBitsAudioMode AudioMode { get; }

        /// <summary>
        ///  Was pre-emphasis detected in the AES/EBU or SDPIF bit stream?
        /// </summary>
        StatusBitsEmphasisProfessional Emphasis { get; }
        
        /// <summary>
        /// Could the received AES/EBU or SPDIF signal change sample rate?
        /// </summary>
        StatusBitsLock Lock { get; }
        
        /// <summary>
        /// Were the channels in the AES/EBU or SDPIF bit stream two independent channels, one primary signal and an associated signal, or stereo audio?
        /// </summary>
        StatusBitsChannelMode ChannelMode { get; }
        
        /// <summary>
        /// Were the User Data Buffer status bits activated for the AES/EBU or SPDIF bit stream?
        /// </summary>
        StatusBitsUserBitsManagement UserBitsManagement { get; }
        
        /// <summary>
        /// Were we able to format the AES/EBU or SPDIF Auxiliary sample bits to display the full precision?
        /// </summary>
        StatusBitsAuxSampleBit AuxBits { get; }
        
        /// <summary>
        /// Were the AES/EBU or SPDIF Source Word Length bits used to determine the word length?
        /// </summary>
        StatusBitsWordLength20Bits SourceWordLength20Bits { get; }
        
        /// <summary>
        /// Were the AES/EBU or SPDIF Source Word Length bits used to determine the word length?
        /// </summary>
        StatusBitsWordLength24Bits SourceWordLength24Bits { get; }
        
        /// <summary>
        /// Was an accurate alignment level inserted in the AES/EBU or SDPIF bit stream?
        /// </summary>
        StatusBitsAlignmentLevel AlignmentLevel { get; }
        
        /// <summary>
        /// Did the AES/EBU or SPDIF bit stream contain normal single or stereo audio (2 channel), or did it carry a six or eight channel stream?
        /// </summary>
        StatusBitsMultichannelMode MultichannelMode { get; }

        /// <summary>
        /// Channel identification of AES/EBU or SPDIF data.  0 = Not indicated.
        /// </summary>
        int ChannelNumber { get; }
        /// <summary>
        ///  Did the AES/EBU or SPDIF bit stream transmit a sampling frequency value to us?
        /// </summary>
        StatusBitsSamplingFrequencyProfessional SamplingFrequency { get; }
        
        /// <summary>
        /// Was the AES/EBU or SDPIF bit stream sample rate modified by a sample rate multiplier?
        /// </summary>
        StatusBitsSampleFrequencyScaling SamplingFrequencyScaling { get; }
        
        /// <summary>
        ///  This bit is used to designate the mode of operation of options, such as phase-lock loop (PLL) in audio sample rate converters (digital audio reference signal).
        /// </summary>
        StatusBitsDars DARS { get; }
        
        /// <summary>
        /// Were Channel Origin Character Codes found in the AES/EBU or SPDIF bit stream for channels 1 through 8.
        /// </summary>
        string ChannelOrigin { get; }

        /// <summary>
        /// Were Channel Destination Character Codes found in the AES/EBU or SPDIF bit stream for channels 1 through 8.
        /// </summary>
        string ChannelDest { get; }

        /// <summary>
        /// Was a Local Address Code of any kind located within the AES/EBU or SPDIF bit stream?
        /// </summary>
        int LocalAddress { get; }

        /// <summary>
        /// Was a 24-hour binary Time of Day Character of any kind located within the AES/EBU or SPDIF bit stream?
        /// </summary>
        int TimeOfDay { get; }

        /// <summary>
        /// Were the reliability bits defined and valid? Were the reliability bits merely unused bits or were they used for regular data handling in equipment not capable of handling AES/EBU, or SPDIF reliability bits?  Each equipment manufacturer, or standard setting agency, will define their own bits to use for regular transfer.
        /// </summary>
        StatusBitsReliability Reliability0_5 { get; }

        /// <summary>
        /// Were the reliability bits defined and valid? Were the reliability bits merely unused bits or were they used for regular data handling in equipment not capable of handling AES/EBU, or SPDIF reliability bits?  Each equipment manufacturer, or standard setting agency, will define their own bits to use for regular transfer.
        /// </summary>
        StatusBitsReliability Reliability6_13 { get; }

        /// <summary>
        /// Were the reliability bits defined and valid? Were the reliability bits merely unused bits or were they used for regular data handling in equipment not capable of handling AES/EBU, or SPDIF reliability bits?  Each equipment manufacturer, or standard setting agency, will define their own bits to use for regular transfer.
        /// </summary>
        StatusBitsReliability Reliability14_17 { get; }

        /// <summary>
        /// Were the reliability bits defined and valid? Were the reliability bits merely unused bits or were they used for regular data handling in equipment not capable of handling AES/EBU, or SPDIF reliability bits?  Each equipment manufacturer, or standard setting agency, will define their own bits to use for regular transfer.
        /// </summary>
        StatusBitsReliability Reliability18_21 { get; }

    }
}
