using System.CodeDom.Compiler;

namespace DalleVex.API
{
    [GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ConsumerStatusBitsValues
    {
        internal readonly IConsumerStatusBitsValues Instance;

        internal ConsumerStatusBitsValues(IConsumerStatusBitsValues instance)
        {
            Instance = instance;
        }

        public StatusBitsAudioMode AudioMode => Instance.AudioMode;

        public StatusBitsCopyright Copyright => Instance.Copyright;

        public StatusBitsEmphasisConsumerAudio Emphasis => Instance.Emphasis;

        public StatusBitsEmphasisConsumerNonAudio EmphasisNonAudio => Instance.EmphasisNonAudio;

        public StatusBitsChannelStatusMode ChannelStatusMode => Instance.ChannelStatusMode;

        public StatusBitsCategoryCode CategoryCode => Instance.CategoryCode;

        public StatusBitsSourceNumber SourceNumber => Instance.SourceNumber;

        public StatusBitsChannelNumber ChannelNumber => Instance.ChannelNumber;

        public StatusBitsSamplingFrequencyConsumer SamplingFrequency => Instance.SamplingFrequency;

        public StatusBitsClockAccuracy ClockAccuracy => Instance.ClockAccuracy;

        public StatusBitsWordLength WordLength => Instance.WordLength;

        public StatusBitsWordLength20Bits SampleWordLength20Bits => Instance.SampleWordLength20Bits;

        public StatusBitsWordLength24Bits SampleWordLength24Bits => Instance.SampleWordLength24Bits;

        public StatusBitsOriginalSamplingFrequency OriginalSamplingFrequency => Instance.OriginalSamplingFrequency;

        public StatusBitsCgmsA CgmsA => Instance.CgmsA;
    }
}
