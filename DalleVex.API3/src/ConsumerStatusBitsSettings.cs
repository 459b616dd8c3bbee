/*
 * Converts consumer channel status bit fields between the COM-facing enums and the wrapped API
 * enums. Each getter casts the wrapped value to the local enum, and each setter casts it back, so
 * both enum families must keep the same numeric values for a field to round-trip. The wrapper
 * holds only the reference given at construction. Reads and writes go straight through, and
 * nothing here checks that an enum value is a defined member.
 */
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
        /// <summary>
        /// Set once by the constructor and never changed afterwards; internal so other wrappers in
        /// this assembly can pass the underlying object on.
        /// </summary>
        internal DalleVex.API.IConsumerStatusBitsSettings Instance { get; private set; }
        /// <summary>
        /// Internal, so COM clients get instances only from other wrappers; a null argument is
        /// stored as it is and fails with NullReferenceException on the first property access.
        /// </summary>
        internal ConsumerStatusBitsSettings(DalleVex.API.IConsumerStatusBitsSettings instance) { this.Instance = instance; }
        /// <summary>
        /// The enum casts convert by underlying number: a local value of 2 becomes the API member
        /// numbered 2, even if no member has that number, so range checks are left to the wrapped
        /// object.
        /// </summary>
        public StatusBitsAudioMode AudioMode { get { return (StatusBitsAudioMode)this.Instance.AudioMode; } set { this.Instance.AudioMode = (DalleVex.API.StatusBitsAudioMode)value; } }
        public StatusBitsCopyright Copyright { get { return (StatusBitsCopyright)this.Instance.Copyright; } set { this.Instance.Copyright = (DalleVex.API.StatusBitsCopyright)value; } }
        public StatusBitsEmphasisConsumerAudio Emphasis { get { return (StatusBitsEmphasisConsumerAudio)this.Instance.Emphasis; } set { this.Instance.Emphasis = (DalleVex.API.StatusBitsEmphasisConsumerAudio)value; } }
        /// <summary>
        /// Emphasis and EmphasisNonAudio use separate enums, so both can be set here whatever
        /// AudioMode holds; how they interact is left to the wrapped object.
        /// </summary>
        public StatusBitsEmphasisConsumerNonAudio EmphasisNonAudio { get { return (StatusBitsEmphasisConsumerNonAudio)this.Instance.EmphasisNonAudio; } set { this.Instance.EmphasisNonAudio = (DalleVex.API.StatusBitsEmphasisConsumerNonAudio)value; } }
        public StatusBitsChannelStatusMode ChannelStatusMode { get { return (StatusBitsChannelStatusMode)this.Instance.ChannelStatusMode; } set { this.Instance.ChannelStatusMode = (DalleVex.API.StatusBitsChannelStatusMode)value; } }
        public StatusBitsCategoryCode CategoryCode { get { return (StatusBitsCategoryCode)this.Instance.CategoryCode; } set { this.Instance.CategoryCode = (DalleVex.API.StatusBitsCategoryCode)value; } }
        public StatusBitsSourceNumber SourceNumber { get { return (StatusBitsSourceNumber)this.Instance.SourceNumber; } set { this.Instance.SourceNumber = (DalleVex.API.StatusBitsSourceNumber)value; } }
        public StatusBitsChannelNumber ChannelNumber { get { return (StatusBitsChannelNumber)this.Instance.ChannelNumber; } set { this.Instance.ChannelNumber = (DalleVex.API.StatusBitsChannelNumber)value; } }
        public StatusBitsSamplingFrequencyConsumer SamplingFrequency { get { return (StatusBitsSamplingFrequencyConsumer)this.Instance.SamplingFrequency; } set { this.Instance.SamplingFrequency = (DalleVex.API.StatusBitsSamplingFrequencyConsumer)value; } }
        public StatusBitsClockAccuracy ClockAccuracy { get { return (StatusBitsClockAccuracy)this.Instance.ClockAccuracy; } set { this.Instance.ClockAccuracy = (DalleVex.API.StatusBitsClockAccuracy)value; } }
        public StatusBitsWordLength WordLength { get { return (StatusBitsWordLength)this.Instance.WordLength; } set { this.Instance.WordLength = (DalleVex.API.StatusBitsWordLength)value; } }
        /// <summary>
        /// The 20-bit and 24-bit sample word length fields are separate from WordLength and are set
        /// independently here.
        /// </summary>
        public StatusBitsWordLength20Bits SampleWordLength20Bits { get { return (StatusBitsWordLength20Bits)this.Instance.SampleWordLength20Bits; } set { this.Instance.SampleWordLength20Bits = (DalleVex.API.StatusBitsWordLength20Bits)value; } }
        public StatusBitsWordLength24Bits SampleWordLength24Bits { get { return (StatusBitsWordLength24Bits)this.Instance.SampleWordLength24Bits; } set { this.Instance.SampleWordLength24Bits = (DalleVex.API.StatusBitsWordLength24Bits)value; } }
        public StatusBitsOriginalSamplingFrequency OriginalSamplingFrequency { get { return (StatusBitsOriginalSamplingFrequency)this.Instance.OriginalSamplingFrequency; } set { this.Instance.OriginalSamplingFrequency = (DalleVex.API.StatusBitsOriginalSamplingFrequency)value; } }
        /// <summary>
        /// Like every field here, a write reaches the wrapped object at once, since this wrapper
        /// has no batching or commit step.
        /// </summary>
        public StatusBitsCgmsA CgmsA { get { return (StatusBitsCgmsA)this.Instance.CgmsA; } set { this.Instance.CgmsA = (DalleVex.API.StatusBitsCgmsA)value; } }
    }
}
