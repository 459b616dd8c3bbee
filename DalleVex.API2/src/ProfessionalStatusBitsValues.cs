using System.CodeDom.Compiler;
using DalleVex.API;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ProfessionalStatusBitsValues
    {
        internal readonly IProfessionalStatusBitsValues Instance;
        internal ProfessionalStatusBitsValues(IProfessionalStatusBitsValues instance)
        {
            Instance = instance;
        }

        public StatusBitsAudioMode AudioMode { get { return Instance.AudioMode; } }
        public StatusBitsEmphasisProfessional Emphasis { get { return Instance.Emphasis; } }
        public StatusBitsLock Lock { get { return Instance.Lock; } }
        public StatusBitsChannelMode ChannelMode { get { return Instance.ChannelMode; } }
        public StatusBitsUserBitsManagement UserBitsManagement { get { return Instance.UserBitsManagement; } }
        public StatusBitsAuxSampleBit AuxBits { get { return Instance.AuxBits; } }
        public StatusBitsWordLength20Bits SourceWordLength20Bits { get { return Instance.SourceWordLength20Bits; } }
        public StatusBitsWordLength24Bits SourceWordLength24Bits { get { return Instance.SourceWordLength24Bits; } }
        public StatusBitsAlignmentLevel AlignmentLevel { get { return Instance.AlignmentLevel; } }
        public StatusBitsMultichannelMode MultichannelMode { get { return Instance.MultichannelMode; } }
        public int ChannelNumber { get { return Instance.ChannelNumber; } }
        public StatusBitsSamplingFrequencyProfessional SamplingFrequency { get { return Instance.SamplingFrequency; } }
        public StatusBitsSampleFrequencyScaling SamplingFrequencyScaling { get { return Instance.SamplingFrequencyScaling; } }
        public StatusBitsDars DARS { get { return Instance.DARS; } }
        public string ChannelOrigin { get { return Instance.ChannelOrigin; } }
        public string ChannelDest { get { return Instance.ChannelDest; } }
        public int LocalAddress { get { return Instance.LocalAddress; } }
        public int TimeOfDay { get { return Instance.TimeOfDay; } }
        public StatusBitsReliability Reliability0_5 { get { return Instance.Reliability0_5; } }
        public StatusBitsReliability Reliability6_13 { get { return Instance.Reliability6_13; } }
        public StatusBitsReliability Reliability14_17 { get { return Instance.Reliability14_17; } }
        public StatusBitsReliability Reliability18_21 { get { return Instance.Reliability18_21; } }
    }
}
