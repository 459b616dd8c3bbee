namespace DalleVex.API
{
    [System.CodeDom.Compiler.GeneratedCode("API2CodeGen", "1.0.0.0")]
    public sealed class ConsumerStatusBitsSettings
    {
        internal readonly IConsumerStatusBitsSettings Instance;
        internal ConsumerStatusBitsSettings(IConsumerStatusBitsSettings instance) { this.Instance = instance; }

        public DalleVex.API.StatusBitsAudioMode AudioMode
        {
            get
            {
                return this.Instance.AudioMode;
            }
            set
            {
                this.Instance.AudioMode = value;
            }
        }
        
        public DalleVex.API.StatusBitsCopyright Copyright
        {
            get
            {
                return this.Instance.Copyright;
            }
            set
            {
                this.Instance.Copyright = value;
            }
        }
        
        public DalleVex.API.StatusBitsEmphasisConsumerAudio Emphasis
        {
            get
            {
                return this.Instance.Emphasis;
            }
            set
            {
                this.Instance.Emphasis = value;
            }
        }
        
        public DalleVex.API.StatusBitsEmphasisConsumerNonAudio EmphasisNonAudio
        {
            get
            {
                return this.Instance.EmphasisNonAudio;
            }
            set
            {
                this.Instance.EmphasisNonAudio = value;
            }
        }
        
        public DalleVex.API.StatusBitsChannelStatusMode ChannelStatusMode
        {
            get
            {
                return this.Instance.ChannelStatusMode;
            }
            set
            {
                this.Instance.ChannelStatusMode = value;
            }
        }
        
        public DalleVex.API.StatusBitsCategoryCode CategoryCode
        {
            get
            {
                return this.Instance.CategoryCode;
            }
            set
            {
                this.Instance.CategoryCode = value;
            }
        }
        
        public DalleVex.API.StatusBitsSourceNumber SourceNumber
        {
            get
            {
                return this.Instance.SourceNumber;
            }
            set
            {
                this.Instance.SourceNumber = value;
            }
        }
        
        public DalleVex.API.StatusBitsChannelNumber ChannelNumber
        {
            get
            {
                return this.Instance.ChannelNumber;
            }
            set
            {
                this.Instance.ChannelNumber = value;
            }
        }
        
        public DalleVex.API.StatusBitsSamplingFrequencyConsumer SamplingFrequency
        {
            get
            {
                return this.Instance.SamplingFrequency;
            }
            set
            {
                this.Instance.SamplingFrequency = value;
            }
        }
        
        public DalleVex.API.StatusBitsClockAccuracy ClockAccuracy
        {
            get
            {
                return this.Instance.ClockAccuracy;
            }
            set
            {
                this.Instance.ClockAccuracy = value;
            }
        }
        
        public DalleVex.API.StatusBitsWordLength WordLength
        {
            get
            {
                return this.Instance.WordLength;
            }
            set
            {
                this.Instance.WordLength = value;
            }
        }
        
        public DalleVex.API.StatusBitsWordLength20Bits SampleWordLength20Bits
        {
            get
            {
                return this.Instance.SampleWordLength20Bits;
            }
            set
            {
                this.Instance.SampleWordLength20Bits = value;
            }
        }
        
        public DalleVex.API.StatusBitsWordLength24Bits SampleWordLength24Bits
        {
            get
            {
                return this.Instance.SampleWordLength24Bits;
            }
            set
            {
                this.Instance.SampleWordLength24Bits = value;
            }
        }
        
        public DalleVex.API.StatusBitsOriginalSamplingFrequency OriginalSamplingFrequency
        {
            get
            {
                return this.Instance.OriginalSamplingFrequency;
            }
            set
            {
                this.Instance.OriginalSamplingFrequency = value;
            }
        }
        
        public DalleVex.API.StatusBitsCgmsA CgmsA
        {
            get
            {
                return this.Instance.CgmsA;
            }
            set
            {
                this.Instance.CgmsA = value;
            }
        }
    }
}
