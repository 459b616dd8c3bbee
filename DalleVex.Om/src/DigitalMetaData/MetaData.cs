using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;

namespace DalleVex.Om.DigitalMetaData
{
    /// <summary>The groups of metadata fields that the monitors and the metadata log show.</summary>
    public enum MetaDataGroupEnum
    {
        Header,
        Metadata,
        MetadataDolby,
        MetadataDts,
        StatusBits,
        StatusBitsConsumer,
        StatusBitsPro,
        InfoFrame,
    }

    /// <summary>The state of a metadata field in a reading.</summary>
    public enum MetaDataState
    {
        Valid,
        Unlocked,
        NotPresent,
    }

    /// <summary>What an input gave a metadata reading from.</summary>
    public enum InputType
    {
        NoSignal,
        Analog,
        Digital,
        /// <summary>Subframe A is to be left aside (only B carries status).</summary>
        IgnoreA,
    }

    /// <summary>
    /// The metadata fields by group. Channel status fields come for subframe A (CsA_) and B (CsB_);
    /// a B field lies as many places after its A field as there are A fields.
    /// </summary>
    public static class MetaDataGroups
    {
        private const MetadataField FirstA = MetadataField.CsA_Application;
        private const MetadataField LastA = MetadataField.CsA_Validity;
        private const MetadataField FirstB = MetadataField.CsB_Application;
        private const MetadataField LastB = MetadataField.CsB_Validity;
        private const int BOffset = FirstB - FirstA;

        private static readonly Dictionary<MetaDataGroupEnum, MetadataField[]> Groups = new Dictionary<MetaDataGroupEnum, MetadataField[]>
        {
            { MetaDataGroupEnum.Header, new[] { MetadataField.LockStatus, MetadataField.MeasuredSampleRate, MetadataField.Iec61937DataType, MetadataField.NumActiveBits } },
            { MetaDataGroupEnum.Metadata, new[] { MetadataField.EncodedAudioMode, MetadataField.EncodedDialogNormalization, MetadataField.EncodedAudioBitRate, MetadataField.Pa, MetadataField.Pb, MetadataField.Pc, MetadataField.Pd } },
            { MetaDataGroupEnum.MetadataDolby, Range(MetadataField.DolbyBsid, MetadataField.DolbyCompr) },
            { MetaDataGroupEnum.MetadataDts, Range(MetadataField.DtsSyncword, MetadataField.DtsLfe) },
            { MetaDataGroupEnum.StatusBits, new[] { MetadataField.CsA_Application, MetadataField.CsA_AudioMode, MetadataField.CsA_Emphasis, MetadataField.CsA_SamplingFrequency, MetadataField.CsA_ChannelNumber, MetadataField.CsA_Validity } },
            { MetaDataGroupEnum.StatusBitsConsumer, new[] { MetadataField.CsA_Copyright, MetadataField.CsA_ChannelStatusMode, MetadataField.CsA_CategoryCode, MetadataField.CsA_SourceNumber, MetadataField.CsA_ClockAccuracy, MetadataField.CsA_WordLength, MetadataField.CsA_SampleWordLength, MetadataField.CsA_OriginalSamplingFrequency, MetadataField.CsA_CGMSA } },
            { MetaDataGroupEnum.StatusBitsPro, Range(MetadataField.CsA_Lock, MetadataField.CsA_Reliability18_21).Concat(new[] { MetadataField.CRC }).ToArray() },
            { MetaDataGroupEnum.InfoFrame, Range(MetadataField.HdmiAifCodingType, MetadataField.HdmiVideoRefreshRate) },
        };

        private static MetadataField[] Range(MetadataField first, MetadataField last)
        {
            return Enumerable.Range((int)first, last - first + 1).Select(i => (MetadataField)i).ToArray();
        }

        /// <summary>The keys of a group that the metadata log offers (status bits for subframe A; B through LookupB).</summary>
        public static IEnumerable<MetadataField> GetGroupKeysForLogging(MetaDataGroupEnum group) => Groups[group];

        /// <summary>Whether a group holds a field (for status bits, of either subframe).</summary>
        public static bool ContainsKey(MetaDataGroupEnum group, MetadataField field)
        {
            return Groups[group].Contains(IsSubframeB(field) ? LookupA(field) : field);
        }

        public static bool IsSubframeA(MetadataField field) => field >= FirstA && field <= LastA;

        public static bool IsSubframeB(MetadataField field) => field >= FirstB && field <= LastB;

        /// <summary>The subframe B field of a subframe A field (others as they are).</summary>
        public static MetadataField LookupB(MetadataField field) => IsSubframeA(field) ? field + BOffset : field;

        /// <summary>The subframe A field of a subframe B field (others as they are).</summary>
        public static MetadataField LookupA(MetadataField field) => IsSubframeB(field) ? field - BOffset : field;

        /// <summary>Whether a field marks moments (errors, mutes) rather than holding a state.</summary>
        public static bool IsEvent(MetadataField field) => field == MetadataField.CRC || field == MetadataField.HdmiAvMute;

        /// <summary>The info frame keys the HDMI monitor shows; docked, the audio ones.</summary>
        public static MetadataField[] GetHdmiKeys(bool isDocked)
        {
            return isDocked ? Range(MetadataField.HdmiAifCodingType, MetadataField.HdmiAifDownmix) : Groups[MetaDataGroupEnum.InfoFrame];
        }
    }

    /// <summary>
    /// One metadata reading of a digital input: when (in seconds, a recording's from its start), from what input, whether it was locked or
    /// timed out, the channel status of both subframes, the user bytes, the HDMI audio info frame,
    /// and the other fields by key, each as the value the input reports (text, a number or an
    /// enum value such as the HDMI video resolution).
    /// </summary>
    public class DigitalMetaDataReading
    {
        private readonly IDictionary<MetadataField, object> _values;

        public DigitalMetaDataReading(double timestamp, InputType input, bool unlocked, bool timedOut,
            byte[] cBytesA, byte[] cBytesB, byte[] uBytes, byte[] audioInfoFrame, IDictionary<MetadataField, object> values)
        {
            Timestamp = timestamp;
            Input = input;
            Unlocked = unlocked;
            TimedOut = timedOut;
            CBytesA = cBytesA;
            CBytesB = cBytesB;
            UBytes = uBytes;
            AudioInfoFrame = audioInfoFrame;
            _values = values ?? new Dictionary<MetadataField, object>();
        }

        public double Timestamp { get; }
        public InputType Input { get; }
        public bool Unlocked { get; }
        public bool TimedOut { get; }
        public byte[] CBytesA { get; }
        public byte[] CBytesB { get; }
        public byte[] UBytes { get; }
        public byte[] AudioInfoFrame { get; }

        public ChannelStatusValidity GetChannelStatusValidityA => Validity(CBytesA);
        public ChannelStatusValidity GetChannelStatusValidityB => Validity(CBytesB);

        /// <summary>None without a block; a professional block must carry its CRC.</summary>
        private static ChannelStatusValidity Validity(byte[] block)
        {
            if (block == null)
                return ChannelStatusValidity.None;
            if ((block[0] & 0x01) != 0 && block.Length >= 24)
                return new ProfessionalStatusBitsValues(block).IsCrcValid ? ChannelStatusValidity.Valid : ChannelStatusValidity.Invalid;
            return ChannelStatusValidity.Valid;
        }

        /// <summary>A field's value as text, and its state (unlocked, missing or valid).</summary>
        public MetaDataState GetValue(MetadataField field, out string value)
        {
            value = GetDecodedValue(field);
            if (Unlocked)
                return MetaDataState.Unlocked;
            return value == null ? MetaDataState.NotPresent : MetaDataState.Valid;
        }

        /// <summary>A field's value as the input reports it (text, a number or an enum value); null when the reading does not hold it by key.</summary>
        public object this[MetadataField field]
        {
            get { return _values.TryGetValue(field, out object value) ? value : null; }
        }

        /// <summary>A field's value as text; null when the reading does not hold it.</summary>
        public string GetDecodedValue(MetadataField field)
        {
            if (_values.TryGetValue(field, out object value) && value != null)
                return value is Enum key ? ResourceService.GetString(key) : Convert.ToString(value, System.Globalization.CultureInfo.CurrentCulture);
            if (MetaDataGroups.IsSubframeA(field) || MetaDataGroups.IsSubframeB(field))
                return DecodeStatus(MetaDataGroups.IsSubframeA(field) ? CBytesA : CBytesB, MetaDataGroups.LookupA(field));
            if (AudioInfoFrame != null && field >= MetadataField.HdmiAifCodingType && field <= MetadataField.HdmiAifDownmix)
                return new AudioInfoFrameValues(AudioInfoFrame).GetDecodedValue((AudioInfoFrameBits)(field - MetadataField.HdmiAifCodingType));
            return null;
        }

        private static string DecodeStatus(byte[] block, MetadataField field)
        {
            if (block == null)
                return null;
            bool professional = (block[0] & 0x01) != 0;
            if (field == MetadataField.CsA_Application)
                return ResourceService.GetString(professional ? StatusBitsApplication.Professional : StatusBitsApplication.Consumer);
            if (field == MetadataField.CsA_Validity)
                return ResourceService.GetString(Validity(block));
            Enum statusField = StatusField(field, professional);
            if (statusField == null)
                return null;
            MetadataValues values = professional ? new ProfessionalStatusBitsValues(block) : (MetadataValues)new ConsumerStatusBitsValues(block);
            return values.HasValidValue(statusField) ? values.GetDecodedValue(statusField) : null;
        }

        /// <summary>The status bits field of a subframe A key in a format; null when the format has none.</summary>
        private static Enum StatusField(MetadataField field, bool professional)
        {
            string name = field.ToString().Substring("CsA_".Length);
            switch (name)
            {
                case "AudioMode": return CommonStatusBits.AudioMode;
                case "Emphasis": return CommonStatusBits.Emphasis;
                case "SamplingFrequency": return CommonStatusBits.SamplingFrequency;
                case "ChannelNumber": return CommonStatusBits.ChannelNumber;
                case "CGMSA": return professional ? null : (Enum)ConsumerStatusBits.CgmsA;
                case "SourceWordlength": return professional ? (Enum)ProfessionalStatusBits.SourceWordLength : null;
                case "ChannelDest": return professional ? (Enum)ProfessionalStatusBits.ChannelDestination : null;
            }
            if (professional)
                return Enum.TryParse(name, out ProfessionalStatusBits p) ? (Enum)p : null;
            if (name == "WordLength")
                return ConsumerStatusBits.WordLength;
            return Enum.TryParse(name, out ConsumerStatusBits c) ? (Enum)c : null;
        }

        /// <summary>A line for each field whose value differs from <paramref name="previous"/>.</summary>
        public IEnumerable<string> GetChangedKeys(DigitalMetaDataReading previous)
        {
            foreach (MetadataField field in Enum.GetValues(typeof(MetadataField)))
            {
                string now = GetDecodedValue(field);
                string before = previous?.GetDecodedValue(field);
                if (now != null && now != before)
                    yield return string.Format("{0}: {1}", ResourceService.GetString(field), now);
            }
        }
    }
}
