using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ProfessionalStatusBitsSettings
    {
        internal readonly IProfessionalStatusBitsSettings Instance;
        internal ProfessionalStatusBitsSettings(IProfessionalStatusBitsSettings instance)
        {
            Instance = instance;
        }

        public StatusBitsAudioMode AudioMode { get { return Instance.AudioMode; } set { Instance.AudioMode = value; } }
        public StatusBitsEmphasisProfessional Emphasis { get { return Instance.Emphasis; } set { Instance.Emphasis = value; } }
        public StatusBitsLock Lock { get { return Instance.Lock; } set { Instance.Lock = value; } }
        public StatusBitsChannelMode ChannelMode { get { return Instance.ChannelMode; } set { Instance.ChannelMode = value; } }
        public StatusBitsUserBitsManagement UserBitsManagement { get { return Instance.UserBitsManagement; } set { Instance.UserBitsManagement = value; } }
        public StatusBitsAuxSampleBit AuxBits { get { return Instance.AuxBits; } set { Instance.AuxBits = value; } }
        public StatusBitsWordLength20Bits SourceWordLength20Bits { get { return Instance.SourceWordLength20Bits; } set { Instance.SourceWordLength20Bits = value; } }
        public StatusBitsWordLength24Bits SourceWordLength24Bits { get { return Instance.SourceWordLength24Bits; } set { Instance.SourceWordLength24Bits = value; } }
        public StatusBitsAlignmentLevel AlignmentLevel { get { return Instance.AlignmentLevel; } set { Instance.AlignmentLevel = value; } }
        public StatusBitsMultichannelMode MultichannelMode { get { return Instance.MultichannelMode; } set { Instance.MultichannelMode = value; } }
        public int ChannelNumber { get { return Instance.ChannelNumber; } set { Instance.ChannelNumber = value; } }
        public StatusBitsSamplingFrequencyProfessional SamplingFrequency { get { return Instance.SamplingFrequency; } set { Instance.SamplingFrequency = value; } }
        public StatusBitsSampleFrequencyScaling SamplingFrequencyScaling { get { return Instance.SamplingFrequencyScaling; } set { Instance.SamplingFrequencyScaling = value; } }
        public StatusBitsDars DARS { get { return Instance.DARS; } set { Instance.DARS = value; } }
        public string ChannelOrigin { get { return Instance.ChannelOrigin; } set { Instance.ChannelOrigin = value; } }
        public string ChannelDest { get { return Instance.ChannelDest; } set { Instance.ChannelDest = value; } }
        public int LocalAddress { get { return Instance.LocalAddress; } set { Instance.LocalAddress = value; } }
        public int TimeOfDay { get { return Instance.TimeOfDay; } set { Instance.TimeOfDay = value; } }
        public StatusBitsReliability Reliability0_5 { get { return Instance.Reliability0_5; } set { Instance.Reliability0_5 = value; } }
        public StatusBitsReliability Reliability6_13 { get { return Instance.Reliability6_13; } set { Instance.Reliability6_13 = value; } }
        public StatusBitsReliability Reliability14_17 { get { return Instance.Reliability14_17; } set { Instance.Reliability14_17 = value; } }
        public StatusBitsReliability Reliability18_21 { get { return Instance.Reliability18_21; } set { Instance.Reliability18_21 = value; } }
    }
}
