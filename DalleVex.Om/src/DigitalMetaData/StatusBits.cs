using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using DalleVex.API;
using DalleVex.Core;

namespace DalleVex.Om.DigitalMetaData
{
    /// <summary>Channel status fields that both the consumer and the professional format have (the later names are the same fields).</summary>
    public enum CommonStatusBits
    {
        AudioMode,
        Emphasis,
        SamplingFrequency,
        ChannelNumber,

        EmphasisFSDigFormat = Emphasis,
        SampleFreqPro = SamplingFrequency,
        SourceChannelNum = ChannelNumber,
        MultichannelNumber = ChannelNumber,
    }

    /// <summary>Channel status fields of the consumer format (IEC 60958-3).</summary>
    public enum ConsumerStatusBits
    {
        Copyright,
        ChannelStatusMode,
        CategoryCode,
        SourceNumber,
        ClockAccuracy,
        /// <summary>The maximum sample word length, 20 or 24 bits.</summary>
        WordLength,
        /// <summary>The sample word length, within the maximum.</summary>
        SampleWordLength,
        OriginalSamplingFrequency,
        CgmsA,

        SampleWordLength20Bits = SampleWordLength,
    }

    /// <summary>Channel status fields of the professional format (AES3).</summary>
    public enum ProfessionalStatusBits
    {
        Lock,
        ChannelMode,
        UserBitsManagement,
        AuxBits,
        SourceWordLength,
        AlignmentLevel,
        MultichannelMode,
        DARS,
        SampleFrequencyScaling,
        ChannelOrigin,
        ChannelDestination,
        LocalAddress,
        TimeOfDay,
        Reliability0_5,
        Reliability6_13,
        Reliability14_17,
        Reliability18_21,

        UserBits = UserBitsManagement,
        SampleBit = AuxBits,
        WordLength = SourceWordLength,
        AuxSampleWordLength = SourceWordLength,
        AlignLevel = AlignmentLevel,
        Multichannel = MultichannelMode,
        SampleFreqScaling = SampleFrequencyScaling,
        ChannelOrig = ChannelOrigin,
        ChannelDest = ChannelDestination,
        LocalAdressOrTimeOfDay = LocalAddress,
    }

    /// <summary>The errors of setting a status bits field that the current mode does not have.</summary>
    public static class StatusBitsApiResources
    {
        public const APError BitNotSupported = APError.StatusBitsValueNotValid;
        public const APError EmphasisNotSupportedNonAudio = APError.PreEmphasisAudioDoesNotApply;
        public const APError EmphasisNotSupportedAudio = APError.PreEmphasisNonAudioDoesNotApply;
        public const APError Length20BitNotSupported = APError.WordLength20BitDoesNotApply;
        public const APError LengthBitNotSupported = APError.WordLength24BitDoesNotApply;
    }

    /// <summary>
    /// Bytes of digital audio metadata (a channel status block, an info frame) read and written by
    /// field. A field's raw value is the code its value enum names (GetRawValue gives it as that
    /// enum); SetValue takes a code, or for the status bits a value's position in its enum.
    /// </summary>
    public abstract class MetadataValues
    {
        /// <summary>Where a field lies: the bits of a mask in one byte; msbFirst reads the first sent bit as the highest.</summary>
        protected sealed class Field
        {
            public Field(int index, int mask, bool msbFirst = false)
            {
                Index = index;
                Mask = mask;
                MsbFirst = msbFirst;
            }

            public int Index { get; }
            public int Mask { get; }
            public bool MsbFirst { get; }
            public int Shift => Enumerable.Range(0, 8).First(b => (Mask & (1 << b)) != 0);
            public int Width => Enumerable.Range(0, 8).Count(b => (Mask & (1 << b)) != 0);
        }

        protected readonly byte[] Bytes;

        protected MetadataValues(byte[] bytes, int length)
        {
            Bytes = new byte[length];
            if (bytes != null)
            {
                Array.Copy(bytes, Bytes, Math.Min(bytes.Length, length));
            }
        }

        public virtual byte[] GetBytes() => (byte[])Bytes.Clone();

        /// <summary>The field's value as its value type names it (an enum value, a number or a text).</summary>
        public abstract object GetRawValue(Enum field);

        /// <summary>Whether the field holds a value its value type names.</summary>
        public virtual bool HasValidValue(Enum field)
        {
            object value = GetRawValue(field);
            return !(value is Enum e) || Enum.IsDefined(e.GetType(), e);
        }

        /// <summary>The field's value as the user reads it.</summary>
        public string GetDecodedValue(Enum field)
        {
            object value = GetRawValue(field);
            return value is Enum e ? ResourceService.GetString(e) : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        protected int Read(Field f)
        {
            int value = (Bytes[f.Index] & f.Mask) >> f.Shift;
            return f.MsbFirst ? Reverse(value, f.Width) : value;
        }

        protected void Write(Field f, int value)
        {
            if (f.MsbFirst)
            {
                value = Reverse(value, f.Width);
            }
            Bytes[f.Index] = (byte)((Bytes[f.Index] & ~f.Mask) | ((value << f.Shift) & f.Mask));
        }

        private static int Reverse(int value, int width)
        {
            int result = 0;
            for (int b = 0; b < width; b++)
            {
                if ((value & (1 << b)) != 0)
                {
                    result |= 1 << (width - 1 - b);
                }
            }
            return result;
        }

        /// <summary>The code of the value at a position of an enum's values (in Enum.GetValues order).</summary>
        protected static int CodeAt(Type valueType, int index)
        {
            Array values = Enum.GetValues(valueType);
            if (index < 0 || index >= values.Length)
            {
                throw new ArgumentOutOfRangeException(nameof(index));
            }
            return Convert.ToInt32(values.GetValue(index), CultureInfo.InvariantCulture);
        }

        protected static bool Is24Bits(StatusBitsWordLength wordLength)
        {
            return wordLength == StatusBitsWordLength.Bits24 || wordLength == StatusBitsWordLength.Use24BitWordLength;
        }

        protected static bool IsNonAudio(StatusBitsAudioMode audioMode)
        {
            return audioMode == StatusBitsAudioMode.NonAudio || audioMode == StatusBitsAudioMode.NonAudioMode;
        }

        /// <summary>The status bits keys of subframe A, or (channelA false) those of subframe B.</summary>
        protected static IEnumerable<MetadataField> Subframe(IEnumerable<MetadataField> keysA, bool channelA)
        {
            return channelA ? keysA.ToArray() : keysA.Select(MetaDataGroups.LookupB).ToArray();
        }
    }

    /// <summary>A consumer channel status block (IEC 60958-3, 24 bytes).</summary>
    public class ConsumerStatusBitsValues : MetadataValues
    {
        private static readonly Dictionary<Enum, Field> Layout = new Dictionary<Enum, Field>
        {
            { CommonStatusBits.AudioMode, new Field(0, 0x02) },
            { ConsumerStatusBits.Copyright, new Field(0, 0x04) },
            { CommonStatusBits.Emphasis, new Field(0, 0x38, true) },
            { ConsumerStatusBits.ChannelStatusMode, new Field(0, 0xC0) },
            { ConsumerStatusBits.CategoryCode, new Field(1, 0xFF) },
            { ConsumerStatusBits.SourceNumber, new Field(2, 0x0F) },
            { CommonStatusBits.ChannelNumber, new Field(2, 0xF0) },
            { CommonStatusBits.SamplingFrequency, new Field(3, 0xCF) },
            { ConsumerStatusBits.ClockAccuracy, new Field(3, 0x30) },
            { ConsumerStatusBits.WordLength, new Field(4, 0x01) },
            { ConsumerStatusBits.SampleWordLength, new Field(4, 0x0E) },
            { ConsumerStatusBits.OriginalSamplingFrequency, new Field(4, 0xF0, true) },
            { ConsumerStatusBits.CgmsA, new Field(5, 0x03) },
        };

        /// <summary>The category codes of byte 1 (a group by its first three bits, the rest by the whole byte).</summary>
        private static readonly Dictionary<StatusBitsCategoryCode, int> CategoryCodes = new Dictionary<StatusBitsCategoryCode, int>
        {
            { StatusBitsCategoryCode.General, 0x00 },
            { StatusBitsCategoryCode.LaserOptical, 0x01 },
            { StatusBitsCategoryCode.DDConverter, 0x02 },
            { StatusBitsCategoryCode.Magnetic, 0x03 },
            { StatusBitsCategoryCode.DigitalBroadcast, 0x04 },
            { StatusBitsCategoryCode.MusicalInstrument, 0x05 },
            { StatusBitsCategoryCode.PresentADConverter, 0x06 },
            { StatusBitsCategoryCode.SolidStateMemory, 0x07 },
            { StatusBitsCategoryCode.DVD, 0x19 },
            { StatusBitsCategoryCode.FutureADConverter, 0x16 },
            { StatusBitsCategoryCode.Experimental, 0x80 },
        };

        public ConsumerStatusBitsValues(byte[] bytes)
            : base(bytes, 24)
        {
        }

        /// <summary>The fields in the order they are shown.</summary>
        public static IEnumerable<Enum> Fields => Layout.Keys.ToArray();

        private StatusBitsAudioMode AudioMode => (StatusBitsAudioMode)Read(Layout[CommonStatusBits.AudioMode]);
        private StatusBitsWordLength MaxWordLength => (StatusBitsWordLength)Read(Layout[ConsumerStatusBits.WordLength]);

        /// <summary>The enum that names a common field's values in an audio mode.</summary>
        public static Type GetFieldValueEnumType(CommonStatusBits field, StatusBitsAudioMode audioMode)
        {
            switch (field)
            {
                case CommonStatusBits.AudioMode: return typeof(StatusBitsAudioMode);
                case CommonStatusBits.Emphasis: return IsNonAudio(audioMode) ? typeof(StatusBitsEmphasisConsumerNonAudio) : typeof(StatusBitsEmphasisConsumerAudio);
                case CommonStatusBits.SamplingFrequency: return typeof(StatusBitsSamplingFrequencyConsumer);
                default: return typeof(StatusBitsChannelNumber);
            }
        }

        /// <summary>The enum that names a consumer field's values at a maximum word length.</summary>
        public static Type GetFieldValueEnumType(ConsumerStatusBits field, StatusBitsWordLength wordLength)
        {
            switch (field)
            {
                case ConsumerStatusBits.Copyright: return typeof(StatusBitsCopyright);
                case ConsumerStatusBits.ChannelStatusMode: return typeof(StatusBitsChannelStatusMode);
                case ConsumerStatusBits.CategoryCode: return typeof(StatusBitsCategoryCode);
                case ConsumerStatusBits.SourceNumber: return typeof(StatusBitsSourceNumber);
                case ConsumerStatusBits.ClockAccuracy: return typeof(StatusBitsClockAccuracy);
                case ConsumerStatusBits.WordLength: return typeof(StatusBitsWordLength);
                case ConsumerStatusBits.SampleWordLength: return Is24Bits(wordLength) ? typeof(StatusBitsWordLength24Bits) : typeof(StatusBitsWordLength20Bits);
                case ConsumerStatusBits.OriginalSamplingFrequency: return typeof(StatusBitsOriginalSamplingFrequency);
                default: return typeof(StatusBitsCgmsA);
            }
        }

        private Type ValueType(Enum field)
        {
            return field is CommonStatusBits common
                ? GetFieldValueEnumType(common, AudioMode)
                : GetFieldValueEnumType((ConsumerStatusBits)field, MaxWordLength);
        }

        /// <summary>The byte a field lies in.</summary>
        public static int GetByteIndex(CommonStatusBits field) => Layout[field].Index;

        public static int GetByteIndex(ConsumerStatusBits field) => Layout[field].Index;

        public override object GetRawValue(Enum field)
        {
            Field f = Layout[field];
            int code = Read(f);
            if (field.Equals(ConsumerStatusBits.CategoryCode))
            {
                return CategoryOf(code);
            }
            return Enum.ToObject(ValueType(field), code);
        }

        /// <summary>
        /// The category of byte 1: the experimental code exactly; DVD and the future A/D converters
        /// by their subcategory; the rest by their group (bits 0-2), where a general group with a
        /// subcategory is unknown. Bit 7 (the generation status) is left aside.
        /// </summary>
        private static StatusBitsCategoryCode CategoryOf(int code)
        {
            if (code == CategoryCodes[StatusBitsCategoryCode.Experimental])
                return StatusBitsCategoryCode.Experimental;
            int category = code & 0x7F;
            foreach (var sub in new[] { StatusBitsCategoryCode.DVD, StatusBitsCategoryCode.FutureADConverter })
            {
                if (category == CategoryCodes[sub])
                    return sub;
            }
            int group = category & 0x07;
            if (group == 0 && category != 0)
                return StatusBitsCategoryCode.Unknown;
            return CategoryCodes.First(c => c.Value == group).Key;
        }

        public override bool HasValidValue(Enum field)
        {
            return !field.Equals(ConsumerStatusBits.CategoryCode) ? base.HasValidValue(field)
                : (StatusBitsCategoryCode)GetRawValue(field) != StatusBitsCategoryCode.Unknown;
        }

        /// <summary>Sets a field to the value at <paramref name="index"/> of its value enum.</summary>
        public void SetValue(Enum field, int index)
        {
            Type valueType = ValueType(field);
            int code = CodeAt(valueType, index);
            if (field.Equals(ConsumerStatusBits.CategoryCode))
            {
                var category = (StatusBitsCategoryCode)code;
                code = CategoryCodes.TryGetValue(category, out int c) ? c : throw new ArgumentOutOfRangeException(nameof(index));
            }
            Write(Layout[field], code);
        }

        /// <summary>The monitor keys of the consumer fields, for subframe A or B; a docked monitor shows the main ones.</summary>
        public static IEnumerable<MetadataField> GetMetaDataKeys(bool channelA, bool isDocked)
        {
            var keys = new List<MetadataField>
            {
                MetadataField.CsA_Application, MetadataField.CsA_AudioMode, MetadataField.CsA_Emphasis,
                MetadataField.CsA_SamplingFrequency, MetadataField.CsA_WordLength, MetadataField.CsA_SampleWordLength,
            };
            if (!isDocked)
            {
                keys.AddRange(new[]
                {
                    MetadataField.CsA_Copyright, MetadataField.CsA_ChannelStatusMode, MetadataField.CsA_CategoryCode,
                    MetadataField.CsA_SourceNumber, MetadataField.CsA_ChannelNumber, MetadataField.CsA_ClockAccuracy,
                    MetadataField.CsA_OriginalSamplingFrequency, MetadataField.CsA_CGMSA, MetadataField.CsA_Validity,
                });
            }
            return Subframe(keys, channelA);
        }
    }

    /// <summary>A professional channel status block (AES3, 24 bytes, byte 23 its CRC).</summary>
    public class ProfessionalStatusBitsValues : MetadataValues
    {
        private static readonly Dictionary<Enum, Field> Layout = new Dictionary<Enum, Field>
        {
            { CommonStatusBits.AudioMode, new Field(0, 0x02) },
            { CommonStatusBits.Emphasis, new Field(0, 0x1C) },
            { ProfessionalStatusBits.Lock, new Field(0, 0x20) },
            { CommonStatusBits.SamplingFrequency, new Field(0, 0xC0, true) },
            { ProfessionalStatusBits.ChannelMode, new Field(1, 0x0F) },
            { ProfessionalStatusBits.UserBitsManagement, new Field(1, 0xF0) },
            { ProfessionalStatusBits.AuxBits, new Field(2, 0x07) },
            { ProfessionalStatusBits.SourceWordLength, new Field(2, 0x38) },
            { ProfessionalStatusBits.AlignmentLevel, new Field(2, 0xC0) },
            { CommonStatusBits.ChannelNumber, new Field(3, 0x7F) },
            { ProfessionalStatusBits.MultichannelMode, new Field(3, 0x70) },
            { ProfessionalStatusBits.DARS, new Field(4, 0x03) },
            { ProfessionalStatusBits.SampleFrequencyScaling, new Field(4, 0x80) },
            { ProfessionalStatusBits.ChannelOrigin, new Field(6, 0xFF) },
            { ProfessionalStatusBits.ChannelDestination, new Field(10, 0xFF) },
            { ProfessionalStatusBits.LocalAddress, new Field(14, 0xFF) },
            { ProfessionalStatusBits.TimeOfDay, new Field(18, 0xFF) },
            { ProfessionalStatusBits.Reliability0_5, new Field(22, 0x10) },
            { ProfessionalStatusBits.Reliability6_13, new Field(22, 0x20) },
            { ProfessionalStatusBits.Reliability14_17, new Field(22, 0x40) },
            { ProfessionalStatusBits.Reliability18_21, new Field(22, 0x80) },
        };

        /// <summary>The extended sampling frequency bits (byte 4, bits 3-6), the high nibble of the field's code.</summary>
        private static readonly Field ExtendedRate = new Field(4, 0x78);

        /// <summary>Bit 7 of byte 3: the channel number is given with a multichannel mode.</summary>
        private static readonly Field MultichannelFlag = new Field(3, 0x80);

        public ProfessionalStatusBitsValues(byte[] bytes)
            : base(bytes, 24)
        {
            Bytes[0] |= 0x01;
        }

        public static IEnumerable<Enum> Fields => Layout.Keys.ToArray();

        private StatusBitsAuxSampleBit AuxBits => (StatusBitsAuxSampleBit)Read(Layout[ProfessionalStatusBits.AuxBits]);

        /// <summary>The type that names a common field's values (the channel number is a number).</summary>
        public static Type GetFieldValueEnumType(CommonStatusBits field)
        {
            switch (field)
            {
                case CommonStatusBits.AudioMode: return typeof(StatusBitsAudioMode);
                case CommonStatusBits.Emphasis: return typeof(StatusBitsEmphasisProfessional);
                case CommonStatusBits.SamplingFrequency: return typeof(StatusBitsSamplingFrequencyProfessional);
                default: return typeof(int);
            }
        }

        /// <summary>The type that names a professional field's values with the given use of the aux bits.</summary>
        public static Type GetFieldValueEnumType(ProfessionalStatusBits field, StatusBitsAuxSampleBit auxBits)
        {
            switch (field)
            {
                case ProfessionalStatusBits.Lock: return typeof(StatusBitsLock);
                case ProfessionalStatusBits.ChannelMode: return typeof(StatusBitsChannelMode);
                case ProfessionalStatusBits.UserBitsManagement: return typeof(StatusBitsUserBitsManagement);
                case ProfessionalStatusBits.AuxBits: return typeof(StatusBitsAuxSampleBit);
                case ProfessionalStatusBits.SourceWordLength:
                    return auxBits == StatusBitsAuxSampleBit.MainAudio ? typeof(StatusBitsWordLength24Bits) : typeof(StatusBitsWordLength20Bits);
                case ProfessionalStatusBits.AlignmentLevel: return typeof(StatusBitsAlignmentLevel);
                case ProfessionalStatusBits.MultichannelMode: return typeof(StatusBitsMultichannelMode);
                case ProfessionalStatusBits.DARS: return typeof(StatusBitsDars);
                case ProfessionalStatusBits.SampleFrequencyScaling: return typeof(StatusBitsSampleFrequencyScaling);
                case ProfessionalStatusBits.ChannelOrigin:
                case ProfessionalStatusBits.ChannelDestination: return typeof(string);
                case ProfessionalStatusBits.LocalAddress:
                case ProfessionalStatusBits.TimeOfDay: return typeof(uint);
                default: return typeof(StatusBitsReliability);
            }
        }

        private Type ValueType(Enum field)
        {
            return field is CommonStatusBits common ? GetFieldValueEnumType(common) : GetFieldValueEnumType((ProfessionalStatusBits)field, AuxBits);
        }

        /// <summary>The bytes a field lies in.</summary>
        public static int[] GetByteIndex(CommonStatusBits field)
        {
            return field == CommonStatusBits.SamplingFrequency ? new[] { 0, 4 } : new[] { Layout[field].Index };
        }

        public static int[] GetByteIndex(ProfessionalStatusBits field)
        {
            int first = Layout[field].Index;
            return Enumerable.Range(first, Length(field)).ToArray();
        }

        private static int Length(ProfessionalStatusBits field)
        {
            switch (field)
            {
                case ProfessionalStatusBits.ChannelOrigin:
                case ProfessionalStatusBits.ChannelDestination:
                case ProfessionalStatusBits.LocalAddress:
                case ProfessionalStatusBits.TimeOfDay:
                    return 4;
                default:
                    return 1;
            }
        }

        public override object GetRawValue(Enum field)
        {
            Field f = Layout[field];
            if (field.Equals(CommonStatusBits.SamplingFrequency))
            {
                return Enum.ToObject(typeof(StatusBitsSamplingFrequencyProfessional), Read(f) | (Read(ExtendedRate) << 4));
            }
            if (field.Equals(CommonStatusBits.ChannelNumber))
            {
                return (Read(MultichannelFlag) == 0 ? Read(f) : Bytes[3] & 0x0F) + 1;
            }
            if (field.Equals(ProfessionalStatusBits.MultichannelMode))
            {
                int mode = Read(f);
                return Read(MultichannelFlag) == 0 ? StatusBitsMultichannelMode.Undefined
                    : mode <= 3 || mode == 7 ? (StatusBitsMultichannelMode)mode : StatusBitsMultichannelMode.Reserved;
            }
            if (field.Equals(ProfessionalStatusBits.ChannelOrigin) || field.Equals(ProfessionalStatusBits.ChannelDestination))
            {
                return Encoding.ASCII.GetString(Bytes, f.Index, 4).TrimEnd('\0');
            }
            if (field.Equals(ProfessionalStatusBits.LocalAddress) || field.Equals(ProfessionalStatusBits.TimeOfDay))
            {
                return BitConverter.ToUInt32(Bytes, f.Index);
            }
            return Enum.ToObject(ValueType(field), Read(f));
        }

        /// <summary>Sets a field to the value at <paramref name="index"/> of its value enum.</summary>
        public void SetValue(Enum field, int index)
        {
            int code = CodeAt(ValueType(field), index);
            if (field.Equals(CommonStatusBits.SamplingFrequency))
            {
                Write(Layout[field], code & 0x0F);
                Write(ExtendedRate, code >> 4);
            }
            else if (field.Equals(ProfessionalStatusBits.MultichannelMode))
            {
                SetChannelNumber((StatusBitsMultichannelMode)code, (int)GetRawValue(CommonStatusBits.ChannelNumber));
            }
            else
            {
                Write(Layout[field], code);
            }
        }

        /// <summary>Sets the channel number (from 1), as the multichannel mode encodes it: 1-128 without a mode, 1-16 with one.</summary>
        public void SetChannelNumber(StatusBitsMultichannelMode mode, int channel)
        {
            if (mode == StatusBitsMultichannelMode.Undefined)
            {
                if (channel < 1 || channel > 128)
                    throw ApiExtensions.MakeException(APError.ValueOutOfRange, null, channel, 1, 128);
                Bytes[3] = (byte)(channel - 1);
            }
            else
            {
                if (channel < 1 || channel > 16)
                    throw ApiExtensions.MakeException(APError.ValueOutOfRange, null, channel, 1, 16);
                Bytes[3] = (byte)(0x80 | (((int)mode & 0x07) << 4) | (channel - 1));
            }
        }

        /// <summary>Sets the channel origin (<paramref name="origin"/>) or destination: four ASCII characters.</summary>
        public void SetChannelOriginOrDest(bool origin, string text)
        {
            byte[] chars = Encoding.ASCII.GetBytes((text ?? string.Empty).PadRight(4, '\0').Substring(0, 4));
            Array.Copy(chars, 0, Bytes, Layout[origin ? ProfessionalStatusBits.ChannelOrigin : ProfessionalStatusBits.ChannelDestination].Index, 4);
        }

        /// <summary>Sets the local sample address (<paramref name="localAddress"/>) or the time of day code.</summary>
        public void SetLocalAddressOrTimeOfDay(bool localAddress, uint value)
        {
            Array.Copy(BitConverter.GetBytes(value), 0, Bytes, Layout[localAddress ? ProfessionalStatusBits.LocalAddress : ProfessionalStatusBits.TimeOfDay].Index, 4);
        }

        /// <summary>The block with its CRC (byte 23) computed over bytes 0-22.</summary>
        public override byte[] GetBytes()
        {
            Bytes[23] = Crc(Bytes);
            return base.GetBytes();
        }

        /// <summary>Whether byte 23 holds the CRC of bytes 0-22.</summary>
        public bool IsCrcValid => Bytes[23] == Crc(Bytes);

        /// <summary>The AES3 CRC: x^8 + x^4 + x^3 + x^2 + 1, all ones to start, bits in the order they are sent.</summary>
        private static byte Crc(byte[] block)
        {
            int crc = 0xFF;
            for (int i = 0; i < 23; i++)
            {
                crc ^= block[i];
                for (int b = 0; b < 8; b++)
                {
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xB8 : crc >> 1;
                }
            }
            return (byte)crc;
        }

        /// <summary>The monitor keys of the professional fields, for subframe A or B; a docked monitor shows the main ones.</summary>
        public static IEnumerable<MetadataField> GetMetaDataKeys(bool channelA, bool isDocked)
        {
            var keys = new List<MetadataField>
            {
                MetadataField.CsA_Application, MetadataField.CsA_AudioMode, MetadataField.CsA_Emphasis,
                MetadataField.CsA_SamplingFrequency, MetadataField.CsA_AuxBits, MetadataField.CsA_SourceWordlength,
            };
            if (!isDocked)
            {
                keys.AddRange(new[]
                {
                    MetadataField.CsA_Lock, MetadataField.CsA_ChannelMode, MetadataField.CsA_UserBitsManagement,
                    MetadataField.CsA_AlignmentLevel, MetadataField.CsA_ChannelNumber, MetadataField.CsA_MultichannelMode,
                    MetadataField.CsA_SampleFrequencyScaling, MetadataField.CsA_DARS, MetadataField.CsA_ChannelOrigin,
                    MetadataField.CsA_ChannelDest, MetadataField.CsA_LocalAddress, MetadataField.CsA_TimeOfDay,
                    MetadataField.CsA_Reliability0_5, MetadataField.CsA_Reliability6_13, MetadataField.CsA_Reliability14_17,
                    MetadataField.CsA_Reliability18_21, MetadataField.CsA_Validity,
                });
            }
            return Subframe(keys, channelA);
        }
    }
}
