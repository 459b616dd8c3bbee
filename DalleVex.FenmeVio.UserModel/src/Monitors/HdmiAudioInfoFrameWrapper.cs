/*
 * Presents one HDMI audio InfoFrame reading as typed values. The enum-typed properties decode bit
 * fields from the raw InfoFrame bytes through AudioInfoFrameValues. N, CTS, AV mute, HBR, audio
 * layout and HDCP state are fetched as decoded strings from the reading on each property access
 * and parsed there. A null reading is accepted: bit-field properties then read from a zero-filled
 * buffer, integer fields give -1, flags give false and the layout gives an empty string.
 */
using System;
using DalleVex.API;
using DalleVex.Om.DigitalMetaData;

namespace DalleVex.FenmeVio.UserModel.Monitors
{
    class HdmiAudioInfoFrameWrapper : MarshalByRefObject, IHdmiAudioInfoFrameValues
    {
        /// <summary>
        /// Built once in the constructor; the bit-field properties decode from these bytes and do
        /// not consult the reading again.
        /// </summary>
        private readonly AudioInfoFrameValues _values;

        /// <summary>
        /// Kept, possibly null, so the string-decoded fields can be looked up lazily on each
        /// access.
        /// </summary>
        private readonly DigitalMetaDataReading _reading;

        public HdmiAudioInfoFrameWrapper(DigitalMetaDataReading reading)
        {
            // If there is no reading use an empty array to populate the AudioInfoFrameValues
            _values = new AudioInfoFrameValues(reading?.AudioInfoFrame ?? new byte[10]);
            _reading = reading;
        }

        /// <summary>
        /// Each of these properties casts the raw bit-field number straight to its enum, so a value
        /// with no named member still comes back as that number.
        /// </summary>
        public HdmiSpeakerAllocation SpeakerAllocation =>
            (HdmiSpeakerAllocation)_values.GetRawValue(AudioInfoFrameBits.ChannelAllocation);

        public byte[] InfoFrameBytes => _values.GetBytes();

        public AudioInfoFrameCodingType CodingType =>
            (AudioInfoFrameCodingType)_values.GetRawValue(AudioInfoFrameBits.CodingType);

        public AudioInfoFrameChannelCount ChannelCount =>
            (AudioInfoFrameChannelCount)_values.GetRawValue(AudioInfoFrameBits.ChannelCountBits);

        public AudioInfoFrameSamplingFrequency SamplingFrequency =>
            (AudioInfoFrameSamplingFrequency)_values.GetRawValue(AudioInfoFrameBits.SamplingFrequencyBits);

        public AudioInfoFrameSampleSize SampleSize =>
            (AudioInfoFrameSampleSize)_values.GetRawValue(AudioInfoFrameBits.SampleSizeBits);

        public AudioInfoFrameLevelShiftValue LevelShift =>
            (AudioInfoFrameLevelShiftValue)_values.GetRawValue(AudioInfoFrameBits.LevelShift);

        public AudioInfoFrameInhibitDownmixFlag Downmix =>
            (AudioInfoFrameInhibitDownmixFlag)_values.GetRawValue(AudioInfoFrameBits.InhibitDownmix);

        public int N => ParseIntValue(MetadataField.MetadataInfoFrameN);

        public int CTS => ParseIntValue(MetadataField.MetadataInfoFrameCts);

        public bool AvMute => ParseBoolValue(MetadataField.MetadataInfoFrameAvMute);

        public bool Hbr => ParseBoolValue(MetadataField.MetadataInfoFrameHbr);

        public string AudioLayout => _reading?.GetDecodedValue(MetadataField.MetadataInfoFrameAudioLayout) ?? string.Empty;

        public bool HdcpDecrypting => ParseBoolValue(MetadataField.MetadataInfoFrameHdcpDecrypting);

        /// <summary>
        /// Folds every failure into false: no reading, no decoded value, or text that bool.TryParse
        /// rejects. That parse accepts "True" or "false" in any case, but "1" or "yes" yield false,
        /// so false also means unknown.
        /// </summary>
        private bool ParseBoolValue(MetadataField field)
        {
            if (_reading == null)
            {
                return false;
            }

            var stringValue = _reading.GetDecodedValue(field);
            if (stringValue == null)
            {
                return false;
            }

            if (bool.TryParse(stringValue, out var value))
            {
                return value;
            }

            return false;
        }

        /// <summary>
        /// Uses -1 for no reading, no decoded value, or text int.TryParse rejects, such as "abc" or
        /// an overflowing "3000000000". A decoded "-1" can't be told apart from these failures.
        /// </summary>
        private int ParseIntValue(MetadataField field)
        {
            if (_reading == null)
            {
                return -1;
            }

            var stringValue = _reading.GetDecodedValue(field);
            if (stringValue == null)
            {
                return -1;
            }

            if (int.TryParse(stringValue, out var value))
            {
                return value;
            }

            return -1;
        }
    }
}
