namespace DalleVex.API3
{
    /// <summary>
    /// Writable consumer channel status bit fields; each property forwards one field to the wrapped
    /// settings object without caching or cross-checking fields.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class ConsumerStatusBitsSettings
    {
        internal DalleVex.API.IConsumerStatusBitsSettings Instance { get; private set; }
        internal ConsumerStatusBitsSettings(DalleVex.API.IConsumerStatusBitsSettings instance) { this.Instance = instance; }
        public StatusBitsAudioMode AudioMode { get { return this.Instance.AudioMode; } set { this.Instance.AudioMode = value; } }
        public StatusBitsCopyright Copyright { get { return this.Instance.Copyright; } set { this.Instance.Copyright = value; } }
        public StatusBitsEmphasisConsumerAudio Emphasis { get { return this.Instance.Emphasis; } set { this.Instance.Emphasis = value; } }
        /// <summary>
        /// Emphasis and EmphasisNonAudio use separate enums, so both can be set here whatever
        /// AudioMode holds; how they interact is left to the wrapped object.
        /// </summary>
        public StatusBitsEmphasisConsumerNonAudio EmphasisNonAudio { get { return this.Instance.EmphasisNonAudio; } set { this.Instance.EmphasisNonAudio = value; } }
        public StatusBitsChannelStatusMode ChannelStatusMode { get { return this.Instance.ChannelStatusMode; } set { this.Instance.ChannelStatusMode = value; } }
        public StatusBitsCategoryCode CategoryCode { get { return this.Instance.CategoryCode; } set { this.Instance.CategoryCode = value; } }
        public StatusBitsSourceNumber SourceNumber { get { return this.Instance.SourceNumber; } set { this.Instance.SourceNumber = value; } }
        public StatusBitsChannelNumber ChannelNumber { get { return this.Instance.ChannelNumber; } set { this.Instance.ChannelNumber = value; } }
        public StatusBitsSamplingFrequencyConsumer SamplingFrequency { get { return this.Instance.SamplingFrequency; } set { this.Instance.SamplingFrequency = value; } }
        public StatusBitsClockAccuracy ClockAccuracy { get { return this.Instance.ClockAccuracy; } set { this.Instance.ClockAccuracy = value; } }
        public StatusBitsWordLength WordLength { get { return this.Instance.WordLength; } set { this.Instance.WordLength = value; } }
        /// <summary>
        /// The 20-bit and 24-bit sample word length fields are separate from WordLength and are set
        /// independently here.
        /// </summary>
        public StatusBitsWordLength20Bits SampleWordLength20Bits { get { return this.Instance.SampleWordLength20Bits; } set { this.Instance.SampleWordLength20Bits = value; } }
        public StatusBitsWordLength24Bits SampleWordLength24Bits { get { return this.Instance.SampleWordLength24Bits; } set { this.Instance.SampleWordLength24Bits = value; } }
        public StatusBitsOriginalSamplingFrequency OriginalSamplingFrequency { get { return this.Instance.OriginalSamplingFrequency; } set { this.Instance.OriginalSamplingFrequency = value; } }
        public StatusBitsCgmsA CgmsA { get { return this.Instance.CgmsA; } set { this.Instance.CgmsA = value; } }
    }
}
