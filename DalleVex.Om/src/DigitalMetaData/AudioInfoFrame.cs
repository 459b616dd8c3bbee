using System;
using System.Collections.Generic;
using DalleVex.API;

namespace DalleVex.Om.DigitalMetaData
{
    /// <summary>Whether an audio info frame's channel count agrees with its speaker allocation; the text of None is empty.</summary>
    public enum HdmiSpeakerAllocationWarning
    {
        None,
        ChannelCountMismatch,
    }

    /// <summary>The fields of an HDMI audio info frame (CEA-861; the later names are the same fields).</summary>
    public enum AudioInfoFrameBits
    {
        CodingType,
        ChannelCount,
        SamplingFrequency,
        SampleSize,
        SpeakerAllocation,
        LevelShift,
        Downmix,

        ChannelCountBits = ChannelCount,
        SamplingFrequencyBits = SamplingFrequency,
        SampleSizeBits = SampleSize,
        ChannelAllocation = SpeakerAllocation,
        SpkLocation = SpeakerAllocation,
        InhibitDownmix = Downmix,
    }

    /// <summary>The data bytes (PB1-PB10) of an HDMI audio info frame, read and written by field; a field's value is its CEA-861 code.</summary>
    public class AudioInfoFrameValues : MetadataValues
    {
        private static readonly Dictionary<AudioInfoFrameBits, Field> Layout = new Dictionary<AudioInfoFrameBits, Field>
        {
            { AudioInfoFrameBits.CodingType, new Field(0, 0xF0) },
            { AudioInfoFrameBits.ChannelCount, new Field(0, 0x07) },
            { AudioInfoFrameBits.SamplingFrequency, new Field(1, 0x1C) },
            { AudioInfoFrameBits.SampleSize, new Field(1, 0x03) },
            { AudioInfoFrameBits.SpeakerAllocation, new Field(3, 0xFF) },
            { AudioInfoFrameBits.LevelShift, new Field(4, 0x78) },
            { AudioInfoFrameBits.Downmix, new Field(4, 0x80) },
        };

        public AudioInfoFrameValues(byte[] bytes)
            : base(bytes, 10)
        {
        }

        /// <summary>The enum that names a field's values.</summary>
        public static Type GetFieldValueEnumType(AudioInfoFrameBits field)
        {
            switch (field)
            {
                case AudioInfoFrameBits.CodingType: return typeof(AudioInfoFrameCodingType);
                case AudioInfoFrameBits.ChannelCount: return typeof(AudioInfoFrameChannelCount);
                case AudioInfoFrameBits.SamplingFrequency: return typeof(AudioInfoFrameSamplingFrequency);
                case AudioInfoFrameBits.SampleSize: return typeof(AudioInfoFrameSampleSize);
                case AudioInfoFrameBits.SpeakerAllocation: return typeof(HdmiSpeakerAllocation);
                case AudioInfoFrameBits.LevelShift: return typeof(AudioInfoFrameLevelShiftValue);
                default: return typeof(AudioInfoFrameInhibitDownmixFlag);
            }
        }

        /// <summary>The data byte a field lies in.</summary>
        public static int GetByteIndex(AudioInfoFrameBits field) => Layout[field].Index;

        public override object GetRawValue(Enum field)
        {
            var bits = (AudioInfoFrameBits)field;
            return Enum.ToObject(GetFieldValueEnumType(bits), Read(Layout[bits]));
        }

        /// <summary>Sets a field to a code.</summary>
        public void SetValue(AudioInfoFrameBits field, int value)
        {
            Write(Layout[field], value);
        }
    }
}
