/*
 * Gives COM clients a read-only view of professional digital IO status values by wrapping an
 * IProfessionalStatusBitsValues handed in through the internal constructor. Each enum property
 * converts the wrapped DalleVex.API enum to the enum of the same name used in this namespace with
 * an explicit cast. That cast goes by underlying number, so each pair of enums must keep matching
 * values. The int and string properties pass their values through unchanged.
 */
using DalleVex.API;
using System.Linq;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    // @cond
    // Internal, do not use
    // Class representing the staus values from professional digital IO application.
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public sealed class ProfessionalStatusBitsValues
    {
        /// <summary>
        /// The read-only counterpart of ProfessionalStatusBitsSettings, with the same members and
        /// no setters.
        /// </summary>
        internal IProfessionalStatusBitsValues Instance { get; }

        /// <summary>
        /// Only code in this assembly can create the wrapper. The instance is stored without a null
        /// check, so a null shows up only when a property is first read.
        /// </summary>
        internal ProfessionalStatusBitsValues(
            IProfessionalStatusBitsValues instance)
        {
            // Instance has no setter, so the wrapped object stays the same for the life of this
            // wrapper.
            this.Instance = instance;
        }

        #region ProfessionalStatusBitsValues members
        /// <summary>
        /// Each getter reads the wrapped object again and keeps no copy, so values can change
        /// between reads.
        /// </summary>
        public StatusBitsAudioMode AudioMode
        {
            // A wrapped value with no named member in the target enum is still returned as that
            // number, because an enum cast does not check the value.
            get { return (StatusBitsAudioMode)Instance.AudioMode; }
        }
        public StatusBitsEmphasisProfessional Emphasis
        {
            get { return (StatusBitsEmphasisProfessional)Instance.Emphasis; }
        }
        public StatusBitsLock Lock
        {
            get { return (StatusBitsLock)Instance.Lock; }
        }
        public StatusBitsChannelMode ChannelMode
        {
            get { return (StatusBitsChannelMode)Instance.ChannelMode; }
        }
        public StatusBitsUserBitsManagement UserBitsManagement
        {
            get { return (StatusBitsUserBitsManagement)Instance.UserBitsManagement; }
        }
        public StatusBitsAuxSampleBit AuxBits
        {
            get { return (StatusBitsAuxSampleBit)Instance.AuxBits; }
        }
        /// <summary>
        /// The 20-bit and 24-bit word lengths come from two separate wrapped members with different
        /// enum types.
        /// </summary>
        public StatusBitsWordLength20Bits SourceWordLength20Bits
        {
            get { return (StatusBitsWordLength20Bits)Instance.SourceWordLength20Bits; }
        }
        public StatusBitsWordLength24Bits SourceWordLength24Bits
        {
            get { return (StatusBitsWordLength24Bits)Instance.SourceWordLength24Bits; }
        }
        public StatusBitsAlignmentLevel AlignmentLevel
        {
            get { return (StatusBitsAlignmentLevel)Instance.AlignmentLevel; }
        }
        public StatusBitsMultichannelMode MultichannelMode
        {
            get { return (StatusBitsMultichannelMode)Instance.MultichannelMode; }
        }
        public int ChannelNumber
        {
            // Returned as a plain int with no range check or mapping.
            get { return Instance.ChannelNumber; }
        }
        public StatusBitsSamplingFrequencyProfessional SamplingFrequency
        {
            get { return (StatusBitsSamplingFrequencyProfessional)Instance.SamplingFrequency; }
        }
        public StatusBitsSampleFrequencyScaling SamplingFrequencyScaling
        {
            get { return (StatusBitsSampleFrequencyScaling)Instance.SamplingFrequencyScaling; }
        }
        public StatusBitsDars DARS
        {
            get { return (StatusBitsDars)Instance.DARS; }
        }
        public string ChannelOrigin
        {
            // ChannelOrigin and ChannelDest are returned exactly as the wrapped object gives them,
            // with no trimming or length check.
            get { return Instance.ChannelOrigin; }
        }
        public string ChannelDest
        {
            get { return Instance.ChannelDest; }
        }
        public int LocalAddress
        {
            get { return Instance.LocalAddress; }
        }
        public int TimeOfDay
        {
            get { return Instance.TimeOfDay; }
        }
        /// <summary>
        /// The four Reliability properties use one enum type, and each one reads only its own
        /// wrapped member.
        /// </summary>
        public StatusBitsReliability Reliability0_5
        {
            get { return (StatusBitsReliability)Instance.Reliability0_5; }
        }
        public StatusBitsReliability Reliability6_13
        {
            get { return (StatusBitsReliability)Instance.Reliability6_13; }
        }
        public StatusBitsReliability Reliability14_17
        {
            get { return (StatusBitsReliability)Instance.Reliability14_17; }
        }
        public StatusBitsReliability Reliability18_21
        {
            get { return (StatusBitsReliability)Instance.Reliability18_21; }
        }
        #endregion ProfessionalStatusBitsValues members
    }
    // @endcond
}
