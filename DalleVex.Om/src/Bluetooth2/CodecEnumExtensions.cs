using System;
using DalleVex.API;
using DalleVex.BT;

namespace DalleVex.Om.Bluetooth2
{
    /// <summary>
    /// Maps the program's codec option values to the flags of the Bluetooth module's masks and
    /// back. A value stands for one flag, whether it is added to a mask or makes up the mask alone.
    /// </summary>
    public static class CodecEnumExtensions
    {
        /// <summary>The flag of an SBC sample rate (either name of a rate).</summary>
        /// <param name="asFlag">True for the flag added to or cleared from a mask, false for a mask of that rate alone; both are the one flag.</param>
        public static sbc_sample_freq ToSbc(this BluetoothSbcSampleRate rate, bool asFlag = true)
        {
            switch (rate)
            {
                case BluetoothSbcSampleRate.SampleRate_16k:
                    return sbc_sample_freq.SBC_SAMPLE_FREQ_16000;
                case BluetoothSbcSampleRate.SampleRate_32k:
                    return sbc_sample_freq.SBC_SAMPLE_FREQ_32000;
                case BluetoothSbcSampleRate.SampleRate_44k:
                    return sbc_sample_freq.SBC_SAMPLE_FREQ_44100;
                case BluetoothSbcSampleRate.SampleRate_48k:
                    return sbc_sample_freq.SBC_SAMPLE_FREQ_48000;
                default:
                    throw new ArgumentOutOfRangeException(nameof(rate));
            }
        }

        /// <summary>The highest rate of a mask (48 kHz for an empty mask, the rate every sink takes).</summary>
        public static BluetoothSbcSampleRate GetHighestSelectedSampleRate(this sbc_sample_freq mask)
        {
            if (mask.HasFlag(sbc_sample_freq.SBC_SAMPLE_FREQ_48000) || mask == 0)
                return BluetoothSbcSampleRate.SampleRate_48k;
            if (mask.HasFlag(sbc_sample_freq.SBC_SAMPLE_FREQ_44100))
                return BluetoothSbcSampleRate.SampleRate_44k;
            if (mask.HasFlag(sbc_sample_freq.SBC_SAMPLE_FREQ_32000))
                return BluetoothSbcSampleRate.SampleRate_32k;
            return BluetoothSbcSampleRate.SampleRate_16k;
        }

        /// <summary>The flag of an SBC channel mode.</summary>
        /// <param name="asFlag">As for <see cref="ToSbc"/>.</param>
        public static sbc_channel_mode ToChannelMode(this BluetoothSbcChannelMode mode, bool asFlag = true)
        {
            switch (mode)
            {
                case BluetoothSbcChannelMode.JointStereo:
                    return sbc_channel_mode.SBC_CHANNEL_MODE_JOINT_STEREO;
                case BluetoothSbcChannelMode.Stereo:
                    return sbc_channel_mode.SBC_CHANNEL_MODE_STEREO;
                case BluetoothSbcChannelMode.DualChannel:
                    return sbc_channel_mode.SBC_CHANNEL_MODE_DUAL_CHANNEL;
                case BluetoothSbcChannelMode.Mono:
                    return sbc_channel_mode.SBC_CHANNEL_MODE_MONO;
                default:
                    throw new ArgumentOutOfRangeException(nameof(mode));
            }
        }

        /// <summary>The preferred channel mode of a mask: the first of joint stereo, stereo, dual channel and mono that it holds (joint stereo for an empty mask).</summary>
        public static BluetoothSbcChannelMode ToChannelMode(this sbc_channel_mode mask)
        {
            foreach (BluetoothSbcChannelMode mode in new[] { BluetoothSbcChannelMode.JointStereo, BluetoothSbcChannelMode.Stereo, BluetoothSbcChannelMode.DualChannel, BluetoothSbcChannelMode.Mono })
            {
                if (mask.HasFlag(mode.ToChannelMode(true)))
                    return mode;
            }
            return BluetoothSbcChannelMode.JointStereo;
        }

        /// <summary>The flag of an AAC MPEG version.</summary>
        public static aac_mpeg_type ToMpegType(this BluetoothAacMpegVersion version)
        {
            switch (version)
            {
                case BluetoothAacMpegVersion.Mpeg2:
                    return aac_mpeg_type.AAC_MPEG2_LC;
                case BluetoothAacMpegVersion.Mpeg4:
                    return aac_mpeg_type.AAC_MPEG4_LC;
                default:
                    throw new ArgumentOutOfRangeException(nameof(version));
            }
        }
    }
}
