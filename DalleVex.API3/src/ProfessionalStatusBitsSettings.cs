using DalleVex.API;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    // Class representing the settings for professional digital IO bit stream generation.
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class ProfessionalStatusBitsSettings
    {
        /// <summary>
        /// A read/write view over the wrapped status-bit settings. Every setter is forwarded as it
        /// is, with no range or consistency check between fields in this class.
        /// </summary>
        internal IProfessionalStatusBitsSettings Instance { get; }

        internal ProfessionalStatusBitsSettings(
            IProfessionalStatusBitsSettings instance)
        {
            this.Instance = instance;
        }

        #region ProfessionalStatusBitsSettings implementation
        // Indicates how to interpret the data stream (either normal audio or non-audio).
        public StatusBitsAudioMode AudioMode
        {
            get { return (StatusBitsAudioMode)Instance.AudioMode; }
            set { Instance.AudioMode = (DalleVex.API.StatusBitsAudioMode)value; }
        }
        // Sets the pre-emphasis indicator to be used.
        public StatusBitsEmphasisProfessional Emphasis
        {
            get { return (StatusBitsEmphasisProfessional)Instance.Emphasis; }
            set { Instance.Emphasis = (DalleVex.API.StatusBitsEmphasisProfessional)value; }
        }
        // Indicates whether the device is synchronized or locked to a source.
        public StatusBitsLock Lock
        {
            get { return (StatusBitsLock)Instance.Lock; }
            set { Instance.Lock = (DalleVex.API.StatusBitsLock)value; }
        }
        // Indicates whether the two-channel interface is operating normally or is in two-channel stereo mode.
        public StatusBitsChannelMode ChannelMode
        {
            get { return (StatusBitsChannelMode)Instance.ChannelMode; }
            set { Instance.ChannelMode = (DalleVex.API.StatusBitsChannelMode)value; }
        }
        // Sets the type of data the user bits contain.
        public StatusBitsUserBitsManagement UserBitsManagement
        {
            get { return (StatusBitsUserBitsManagement)Instance.UserBitsManagement; }
            set { Instance.UserBitsManagement = (DalleVex.API.StatusBitsUserBitsManagement)value; }
        }
        // Sets the use of auxiliary sample bits to either audio or data (unspecified).
        public StatusBitsAuxSampleBit AuxBits
        {
            get { return (StatusBitsAuxSampleBit)Instance.AuxBits; }
            set { Instance.AuxBits = (DalleVex.API.StatusBitsAuxSampleBit)value; }
        }
        // Describes the word length for devices that have utilize a 4-bit auxiliary source word length.
        public StatusBitsWordLength20Bits SourceWordLength20Bits
        {
            // The 20-bit and 24-bit word-length properties are separate settings. Setting one here
            // does not change the other.
            get { return (StatusBitsWordLength20Bits)Instance.SourceWordLength20Bits; }
            set { Instance.SourceWordLength20Bits = (DalleVex.API.StatusBitsWordLength20Bits)value; }
        }
        // Describes the word length for devices that have utilize a 4-bit auxiliary source word length.
        public StatusBitsWordLength24Bits SourceWordLength24Bits
        {
            get { return (StatusBitsWordLength24Bits)Instance.SourceWordLength24Bits; }
            set { Instance.SourceWordLength24Bits = (DalleVex.API.StatusBitsWordLength24Bits)value; }
        }
        // Sets the marking for the aligned level.
        public StatusBitsAlignmentLevel AlignmentLevel
        {
            get { return (StatusBitsAlignmentLevel)Instance.AlignmentLevel; }
            set { Instance.AlignmentLevel = (DalleVex.API.StatusBitsAlignmentLevel)value; }
        }
        // Sets whether sub-frames 1 and 2 are part of a multi-channel audio bitstream.
        public StatusBitsMultichannelMode MultichannelMode
        {
            get { return (StatusBitsMultichannelMode)Instance.MultichannelMode; }
            set { Instance.MultichannelMode = (DalleVex.API.StatusBitsMultichannelMode)value; }
        }
        // Sets the channel number of the data bits (where 0 = unknown).
        public int ChannelNumber
        {
            // The int is forwarded unchanged; 0 stands for unknown, as the summary above states.
            get { return Instance.ChannelNumber; }
            set { Instance.ChannelNumber = value; }
        }
        // Sets the sampling frequency needed by the receiver in order to reproduce the correct analog sample rate.
        public StatusBitsSamplingFrequencyProfessional SamplingFrequency
        {
            get { return (StatusBitsSamplingFrequencyProfessional)Instance.SamplingFrequency; }
            set { Instance.SamplingFrequency = (DalleVex.API.StatusBitsSamplingFrequencyProfessional)value; }
        }
        // Sets what scaling is done the sample rate frequency
        public StatusBitsSampleFrequencyScaling SamplingFrequencyScaling
        {
            get { return (StatusBitsSampleFrequencyScaling)Instance.SamplingFrequencyScaling; }
            set { Instance.SamplingFrequencyScaling = (DalleVex.API.StatusBitsSampleFrequencyScaling)value; }
        }
        // Sets if the sampling frequency has been set by an external reference in DARS mode.
        public StatusBitsDars DARS
        {
            get { return (StatusBitsDars)Instance.DARS; }
            set { Instance.DARS = (DalleVex.API.StatusBitsDars)value; }
        }
        // Sets the alphanumeric code of the channel origin
        public string ChannelOrigin
        {
            // ChannelOrigin and ChannelDest are forwarded as given, with no length or character
            // check in this class.
            get { return Instance.ChannelOrigin; }
            set { Instance.ChannelOrigin = value; }
        }
        // Sets the alphanumeric code of the channel destination
        public string ChannelDest
        {
            get { return Instance.ChannelDest; }
            set { Instance.ChannelDest = value; }
        }
        // Sets the local sample address code (a value of 0 means undefined)
        public int LocalAddress
        {
            // LocalAddress and TimeOfDay are passed on as plain ints, with no range check here.
            get { return Instance.LocalAddress; }
            set { Instance.LocalAddress = value; }
        }
        // sets the time of day code (a value of 0 means undefined)
        public int TimeOfDay
        {
            get { return Instance.TimeOfDay; }
            set { Instance.TimeOfDay = value; }
        }
        // Reliability Flag bits 0-5
        public StatusBitsReliability Reliability0_5
        {
            // The four Reliability properties share one type, and each covers the flag range named
            // in its own name.
            get { return (StatusBitsReliability)Instance.Reliability0_5; }
            set { Instance.Reliability0_5 = (DalleVex.API.StatusBitsReliability)value; }
        }
        // Reliability Flag bits 6-13
        public StatusBitsReliability Reliability6_13
        {
            get { return (StatusBitsReliability)Instance.Reliability6_13; }
            set { Instance.Reliability6_13 = (DalleVex.API.StatusBitsReliability)value; }
        }
        // Reliability Flag bits 14-17
        public StatusBitsReliability Reliability14_17
        {
            get { return (StatusBitsReliability)Instance.Reliability14_17; }
            set { Instance.Reliability14_17 = (DalleVex.API.StatusBitsReliability)value; }
        }
        // Reliability Flag bits 18-21
        public StatusBitsReliability Reliability18_21
        {
            get { return (StatusBitsReliability)Instance.Reliability18_21; }
            set { Instance.Reliability18_21 = (DalleVex.API.StatusBitsReliability)value; }
        }
        #endregion ProfessionalStatusBitsSettings implementation
    }
}
