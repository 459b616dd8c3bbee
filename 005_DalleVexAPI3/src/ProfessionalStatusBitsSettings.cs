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
            get { return Instance.AudioMode; }
            set { Instance.AudioMode = value; }
        }
        // Sets the pre-emphasis indicator to be used.
        public StatusBitsEmphasisProfessional Emphasis
        {
            get { return Instance.Emphasis; }
            set { Instance.Emphasis = value; }
        }
        // Indicates whether the device is synchronized or locked to a source.
        public StatusBitsLock Lock
        {
            get { return Instance.Lock; }
            set { Instance.Lock = value; }
        }
        // Indicates whether the two-channel interface is operating normally or is in two-channel stereo mode.
        public StatusBitsChannelMode ChannelMode
        {
            get { return Instance.ChannelMode; }
            set { Instance.ChannelMode = value; }
        }
        // Sets the type of data the user bits contain.
        public StatusBitsUserBitsManagement UserBitsManagement
        {
            get { return Instance.UserBitsManagement; }
            set { Instance.UserBitsManagement = value; }
        }
        // Sets the use of auxiliary sample bits to either audio or data (unspecified).
        public StatusBitsAuxSampleBit AuxBits
        {
            get { return Instance.AuxBits; }
            set { Instance.AuxBits = value; }
        }
        // Describes the word length for devices that have utilize a 4-bit auxiliary source word length.
        public StatusBitsWordLength20Bits SourceWordLength20Bits
        {
            // The 20-bit and 24-bit word-length properties are separate settings. Setting one here
            // does not change the other.
            get { return Instance.SourceWordLength20Bits; }
            set { Instance.SourceWordLength20Bits = value; }
        }
        // Describes the word length for devices that have utilize a 4-bit auxiliary source word length.
        public StatusBitsWordLength24Bits SourceWordLength24Bits
        {
            get { return Instance.SourceWordLength24Bits; }
            set { Instance.SourceWordLength24Bits = value; }
        }
        // Sets the marking for the aligned level.
        public StatusBitsAlignmentLevel AlignmentLevel
        {
            get { return Instance.AlignmentLevel; }
            set { Instance.AlignmentLevel = value; }
        }
        // Sets whether sub-frames 1 and 2 are part of a multi-channel audio bitstream.
        public StatusBitsMultichannelMode MultichannelMode
        {
            get { return Instance.MultichannelMode; }
            set { Instance.MultichannelMode = value; }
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
            get { return Instance.SamplingFrequency; }
            set { Instance.SamplingFrequency = value; }
        }
        // Sets what scaling is done the sample rate frequency
        public StatusBitsSampleFrequencyScaling SamplingFrequencyScaling
        {
            get { return Instance.SamplingFrequencyScaling; }
            set { Instance.SamplingFrequencyScaling = value; }
        }
        // Sets if the sampling frequency has been set by an external reference in DARS mode.
        public StatusBitsDars DARS
        {
            get { return Instance.DARS; }
            set { Instance.DARS = value; }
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
            get { return Instance.Reliability0_5; }
            set { Instance.Reliability0_5 = value; }
        }
        // Reliability Flag bits 6-13
        public StatusBitsReliability Reliability6_13
        {
            get { return Instance.Reliability6_13; }
            set { Instance.Reliability6_13 = value; }
        }
        // Reliability Flag bits 14-17
        public StatusBitsReliability Reliability14_17
        {
            get { return Instance.Reliability14_17; }
            set { Instance.Reliability14_17 = value; }
        }
        // Reliability Flag bits 18-21
        public StatusBitsReliability Reliability18_21
        {
            get { return Instance.Reliability18_21; }
            set { Instance.Reliability18_21 = value; }
        }
        #endregion ProfessionalStatusBitsSettings implementation
    }
}
