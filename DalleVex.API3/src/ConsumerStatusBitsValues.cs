/*
 * Exposes received consumer channel status bits to a COM client as read-only properties. Each
 * getter reads one field from the wrapped values object and casts it by its numeric value to the
 * matching local enum. Nothing is cached, and because there are no setters, a client cannot change
 * any field through this class.
 */
namespace DalleVex.API3
{
    /// <summary>
    /// Read-only view of consumer status bit fields, using the same enums as the settings wrapper
    /// so received and configured values can be compared field by field.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class ConsumerStatusBitsValues
    {
        /// <summary>
        /// Set only in the constructor; internal so other wrappers can pass the underlying object
        /// on without COM clients seeing it.
        /// </summary>
        internal DalleVex.API.IConsumerStatusBitsValues Instance { get; private set; }
        /// <summary>
        /// Not callable from COM; a null argument is kept and fails with NullReferenceException
        /// only when a property is first read.
        /// </summary>
        internal ConsumerStatusBitsValues(DalleVex.API.IConsumerStatusBitsValues instance) { this.Instance = instance; }
        /// <summary>
        /// Every value is read straight from the wrapped object on each access, so successive reads
        /// can differ as it updates.
        /// </summary>
        public StatusBitsAudioMode AudioMode { get { return (StatusBitsAudioMode)this.Instance.AudioMode; } }
        public StatusBitsCopyright Copyright { get { return (StatusBitsCopyright)this.Instance.Copyright; } }
        public StatusBitsEmphasisConsumerAudio Emphasis { get { return (StatusBitsEmphasisConsumerAudio)this.Instance.Emphasis; } }
        public StatusBitsEmphasisConsumerNonAudio EmphasisNonAudio { get { return (StatusBitsEmphasisConsumerNonAudio)this.Instance.EmphasisNonAudio; } }
        public StatusBitsChannelStatusMode ChannelStatusMode { get { return (StatusBitsChannelStatusMode)this.Instance.ChannelStatusMode; } }
        public StatusBitsCategoryCode CategoryCode { get { return (StatusBitsCategoryCode)this.Instance.CategoryCode; } }
        public StatusBitsSourceNumber SourceNumber { get { return (StatusBitsSourceNumber)this.Instance.SourceNumber; } }
        public StatusBitsChannelNumber ChannelNumber { get { return (StatusBitsChannelNumber)this.Instance.ChannelNumber; } }
        public StatusBitsSamplingFrequencyConsumer SamplingFrequency { get { return (StatusBitsSamplingFrequencyConsumer)this.Instance.SamplingFrequency; } }
        public StatusBitsClockAccuracy ClockAccuracy { get { return (StatusBitsClockAccuracy)this.Instance.ClockAccuracy; } }
        public StatusBitsWordLength WordLength { get { return (StatusBitsWordLength)this.Instance.WordLength; } }
        /// <summary>
        /// The cast keeps the raw number, so a received value with no matching local member is
        /// returned as that number rather than rejected.
        /// </summary>
        public StatusBitsWordLength20Bits SampleWordLength20Bits { get { return (StatusBitsWordLength20Bits)this.Instance.SampleWordLength20Bits; } }
        public StatusBitsWordLength24Bits SampleWordLength24Bits { get { return (StatusBitsWordLength24Bits)this.Instance.SampleWordLength24Bits; } }
        public StatusBitsOriginalSamplingFrequency OriginalSamplingFrequency { get { return (StatusBitsOriginalSamplingFrequency)this.Instance.OriginalSamplingFrequency; } }
        public StatusBitsCgmsA CgmsA { get { return (StatusBitsCgmsA)this.Instance.CgmsA; } }
    }
}
