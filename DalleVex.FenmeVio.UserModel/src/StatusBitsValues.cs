/*
 * Decodes a block of channel status bytes into typed fields, for either consumer or professional
 * use. StatusBitsValues keeps the raw array and reads the application bit from the first byte. It
 * creates each wrapper only on first request and then returns that same instance. Each wrapper
 * builds its decoder from the bytes and reads fields through a helper that throws when the decoder
 * reports no valid value for the field.
 */
using System;
using DalleVex.API;
using DalleVex.Common;
using DalleVex.Core;
using DalleVex.Om.DigitalMetaData;

namespace DalleVex.FenmeVio.UserModel
{
    internal class StatusBitsValues : MarshalByRefObject, IStatusBitsValues
    {
        /// <summary>
        /// The constructor keeps the caller's array reference, and both wrappers receive this same
        /// reference.
        /// </summary>
        readonly byte[] bytes;

        ConsumerStatusBitsValuesWrapper consumer;
        ProfessionalStatusBitsValuesWrapper professional;

        public StatusBitsValues(byte[] bytes)
        {
            this.bytes = bytes;
        }

        /// <summary>
        /// Only the lowest bit of the first byte is used: a first byte of 0x05 gives 1, and 0x04
        /// gives 0. An empty array throws on this index.
        /// </summary>
        public StatusBitsApplication Application => (StatusBitsApplication)(bytes[0] & 0x1);
        
        /// <summary>
        /// A clone is returned so callers cannot change the bytes that the wrappers decode.
        /// </summary>
        public byte[] StatusBytes => (byte[])bytes.Clone();

        /// <summary>
        /// Both wrappers can be requested whatever Application reports, because nothing here checks
        /// the application bit.
        /// </summary>
        public IConsumerStatusBitsValues ConsumerValues =>
            InvokeServices.DoInvoke(() => 
            {
                // Built once and cached, so repeated calls return the same wrapper.
                if(consumer == null)
                    consumer = new ConsumerStatusBitsValuesWrapper(bytes);
                return consumer;
            });
        
        public IProfessionalStatusBitsValues ProfessionalValues =>
            InvokeServices.DoInvoke(() =>
            {
                if(professional == null)              
                    professional = new ProfessionalStatusBitsValuesWrapper(bytes);

                return professional;
            });

    }

    internal class ConsumerStatusBitsValuesWrapper : MarshalByRefObject, IConsumerStatusBitsValues
    {
        readonly ConsumerStatusBitsValues values;

        public ConsumerStatusBitsValuesWrapper(byte[] bytes)
        {
            values = new ConsumerStatusBitsValues(bytes);
        }

        /// <summary>
        /// Fields shared by both formats come from CommonStatusBits, and consumer-only fields come
        /// from ConsumerStatusBits. When HasValidValue is false, the AnalyzerNoMetadataAvailable
        /// error is thrown instead of a default value being returned.
        /// </summary>
        private Enum GetValue(Enum field)
        {
            if (values.HasValidValue(field))
            {                
                // The raw value comes back as an Enum, and each property casts it to its own enum
                // type.
                return (Enum)values.GetRawValue(field);
            }
            else
                throw ApiExtensions.MakeException(APError.AnalyzerNoMetadataAvailable);
        }

        public StatusBitsAudioMode AudioMode => (StatusBitsAudioMode)GetValue(CommonStatusBits.AudioMode);

        public StatusBitsCopyright Copyright => (StatusBitsCopyright)GetValue(ConsumerStatusBits.Copyright);

        public StatusBitsEmphasisConsumerAudio Emphasis => (StatusBitsEmphasisConsumerAudio)GetValue(CommonStatusBits.Emphasis);

        /// <summary>
        /// Reads the same Emphasis field as the property above, only cast to the non-audio enum
        /// type.
        /// </summary>
        public StatusBitsEmphasisConsumerNonAudio EmphasisNonAudio => (StatusBitsEmphasisConsumerNonAudio)GetValue(CommonStatusBits.Emphasis);

        public StatusBitsChannelStatusMode ChannelStatusMode => (StatusBitsChannelStatusMode)GetValue(ConsumerStatusBits.ChannelStatusMode);

        public StatusBitsCategoryCode CategoryCode => (StatusBitsCategoryCode)GetValue(ConsumerStatusBits.CategoryCode);

        public StatusBitsSourceNumber SourceNumber => (StatusBitsSourceNumber)GetValue(ConsumerStatusBits.SourceNumber);

        public StatusBitsChannelNumber ChannelNumber => (StatusBitsChannelNumber)GetValue(CommonStatusBits.ChannelNumber);

        public StatusBitsSamplingFrequencyConsumer SamplingFrequency => (StatusBitsSamplingFrequencyConsumer)GetValue(CommonStatusBits.SamplingFrequency);

        public StatusBitsClockAccuracy ClockAccuracy => (StatusBitsClockAccuracy)GetValue(ConsumerStatusBits.ClockAccuracy);

        public StatusBitsWordLength WordLength => (StatusBitsWordLength)GetValue(ConsumerStatusBits.WordLength);

        public StatusBitsWordLength20Bits SampleWordLength20Bits => (StatusBitsWordLength20Bits)GetValue(ConsumerStatusBits.SampleWordLength20Bits);

        public StatusBitsWordLength24Bits SampleWordLength24Bits => (StatusBitsWordLength24Bits)GetValue(ConsumerStatusBits.SampleWordLength20Bits);

        public StatusBitsOriginalSamplingFrequency OriginalSamplingFrequency => (StatusBitsOriginalSamplingFrequency)GetValue(ConsumerStatusBits.OriginalSamplingFrequency);

        public StatusBitsCgmsA CgmsA => (StatusBitsCgmsA)GetValue(ConsumerStatusBits.CgmsA);
        
    }

    internal class ProfessionalStatusBitsValuesWrapper : MarshalByRefObject, IProfessionalStatusBitsValues
    {
        readonly ProfessionalStatusBitsValues values;

        public ProfessionalStatusBitsValuesWrapper(byte[] bytes)
        {
            values = new ProfessionalStatusBitsValues(bytes);
        }

        /// <summary>
        /// Follows the same rule as the consumer helper: an invalid field throws rather than
        /// yielding a default value.
        /// </summary>
        private Enum GetValue(Enum field)
        {
            if (values.HasValidValue(field))
            {                
                return (Enum)values.GetRawValue(field);
            }
            else
                throw ApiExtensions.MakeException(APError.AnalyzerNoMetadataAvailable);
        }

        public StatusBitsAudioMode AudioMode => (StatusBitsAudioMode)GetValue(CommonStatusBits.AudioMode);

        public StatusBitsEmphasisProfessional Emphasis => (StatusBitsEmphasisProfessional)GetValue(CommonStatusBits.Emphasis);

        public StatusBitsLock Lock => (StatusBitsLock)GetValue(ProfessionalStatusBits.Lock);

        public StatusBitsChannelMode ChannelMode => (StatusBitsChannelMode)GetValue(ProfessionalStatusBits.ChannelMode);

        public StatusBitsUserBitsManagement UserBitsManagement => (StatusBitsUserBitsManagement)GetValue(ProfessionalStatusBits.UserBitsManagement);

        public StatusBitsAuxSampleBit AuxBits => (StatusBitsAuxSampleBit)GetValue(ProfessionalStatusBits.AuxBits);

        /// <summary>
        /// Both word-length properties read the one SourceWordLength field and differ only in the
        /// enum they cast to.
        /// </summary>
        public StatusBitsWordLength20Bits SourceWordLength20Bits => (StatusBitsWordLength20Bits)GetValue(ProfessionalStatusBits.SourceWordLength);

        public StatusBitsWordLength24Bits SourceWordLength24Bits => (StatusBitsWordLength24Bits)GetValue(ProfessionalStatusBits.SourceWordLength);

        public StatusBitsAlignmentLevel AlignmentLevel => (StatusBitsAlignmentLevel)GetValue(ProfessionalStatusBits.AlignmentLevel);

        public StatusBitsMultichannelMode MultichannelMode => (StatusBitsMultichannelMode)GetValue(ProfessionalStatusBits.MultichannelMode);

        public Int32 ChannelNumber
        {
            get
            {
                // Unlike the enum properties, an invalid channel number gives 0 instead of
                // throwing, and a valid one is parsed from its decoded text.
                if (values.HasValidValue(CommonStatusBits.ChannelNumber))
                {
                    return int.Parse(values.GetDecodedValue(CommonStatusBits.ChannelNumber));
                }
                return 0;
            }
        }

        public StatusBitsSamplingFrequencyProfessional SamplingFrequency => (StatusBitsSamplingFrequencyProfessional)GetValue(CommonStatusBits.SamplingFrequency);

        public StatusBitsSampleFrequencyScaling SamplingFrequencyScaling => (StatusBitsSampleFrequencyScaling)GetValue(ProfessionalStatusBits.SampleFrequencyScaling);

        public StatusBitsDars DARS => (StatusBitsDars)GetValue(ProfessionalStatusBits.DARS);

        /// <summary>
        /// There is no validity check here, so the decoded text is returned just as the decoder
        /// gives it.
        /// </summary>
        public String ChannelOrigin => values.GetDecodedValue(ProfessionalStatusBits.ChannelOrigin);

        public String ChannelDest => values.GetDecodedValue(ProfessionalStatusBits.ChannelDest);

        public Int32 LocalAddress
        {
            get
            {
                if (values.HasValidValue(ProfessionalStatusBits.LocalAddress))
                {                    
                    // The decoded text is parsed as an unsigned number and then converted to
                    // Int32, and an invalid field gives 0.
                    return (int)uint.Parse( values.GetDecodedValue(ProfessionalStatusBits.LocalAddress) );
                }
                return 0;
            }
        }

        public Int32 TimeOfDay {
            get
            {
                if (values.HasValidValue(ProfessionalStatusBits.TimeOfDay))
                {
                    // Follows the same pattern as LocalAddress: an unsigned parse, conversion to
                    // Int32, and 0 when the field is invalid.
                    return (int)uint.Parse(values.GetDecodedValue(ProfessionalStatusBits.TimeOfDay));
                }
                return 0;
            }
        }
        
        /// <summary>
        /// The four reliability properties each read a separate field and share the
        /// StatusBitsReliability enum type.
        /// </summary>
        public StatusBitsReliability Reliability0_5 => (StatusBitsReliability)GetValue(ProfessionalStatusBits.Reliability0_5);

        public StatusBitsReliability Reliability6_13 => (StatusBitsReliability)GetValue(ProfessionalStatusBits.Reliability6_13);

        public StatusBitsReliability Reliability14_17 => (StatusBitsReliability)GetValue(ProfessionalStatusBits.Reliability14_17);

        public StatusBitsReliability Reliability18_21 => (StatusBitsReliability)GetValue(ProfessionalStatusBits.Reliability18_21);
        
    }
}
