/*
 * Converts the API's sample-rate enums into the native Bluetooth frequency types aliased above,
 * using one explicit switch per codec. The SBC and Aptx conversions map four rates (48000, 44100,
 * 32000 and 16000), while the AptxLowLatency and AptxHd conversions map only 48000 and 44100. The
 * three Aptx conversions share the name ToRate and are chosen by argument type; the SBC one is
 * named ToSampleFreq.
 */
using DalleVex.API;
using Sbc = DalleVex.BT.sbc_sample_freq;
using Aptx = DalleVex.BT.aptx_sampling_freq;
using AptxLl = DalleVex.BT.aptx_ll_sampling_freq;
using AptxHd = DalleVex.BT.aptx_hd_sampling_freq;

namespace DalleVex.FenmeVio.UserModel.Bluetooth
{
    public static class CodecModelEnumExtensions
    {
        public static Sbc ToSampleFreq(this BluetoothSbcSampleRate e)
        {
            switch (e)
            {
                case BluetoothSbcSampleRate.Khz48000:
                    return Sbc.SBC_SAMPLE_FREQ_48000;
                case BluetoothSbcSampleRate.Khz44100:
                    return Sbc.SBC_SAMPLE_FREQ_44100;
                case BluetoothSbcSampleRate.Khz32000:
                    return Sbc.SBC_SAMPLE_FREQ_32000;
                case BluetoothSbcSampleRate.Khz16000:
                    return Sbc.SBC_SAMPLE_FREQ_16000;
                default:
                    // Any value not named in a case, such as an integer cast to the enum, throws
                    // with the parameter name e. There is no fallback rate.
                    throw new System.ArgumentOutOfRangeException("e");
            }
        }

        /// <summary>
        /// AptxCodecModel uses this both to update and to test SampleFreq flags, so an unmapped
        /// rate fails on both paths.
        /// </summary>
        public static Aptx ToRate(this BluetoothAptxSampleRate e)
        {
            switch (e)
            {
                case BluetoothAptxSampleRate.Khz48000:
                    return Aptx.APTX_SAMPLE_FREQ_48000;
                case BluetoothAptxSampleRate.Khz44100:
                    return Aptx.APTX_SAMPLE_FREQ_44100;
                case BluetoothAptxSampleRate.Khz32000:
                    return Aptx.APTX_SAMPLE_FREQ_32000;
                case BluetoothAptxSampleRate.Khz16000:
                    return Aptx.APTX_SAMPLE_FREQ_16000;
                default:
                    throw new System.ArgumentOutOfRangeException("e");
            }
        }

        public static AptxLl ToRate(this BluetoothAptxLowLatencySampleRate e)
        {
            switch (e)
            {
                case BluetoothAptxLowLatencySampleRate.Khz48000:
                    return AptxLl.APTX_LL_SAMPLE_FREQ_48000;
                case BluetoothAptxLowLatencySampleRate.Khz44100:
                    return AptxLl.APTX_LL_SAMPLE_FREQ_44100;
                default:
                    // Only two cases are listed; when called from the codec models, this throws
                    // before UpdateSettingValue or HasFlag runs.
                    throw new System.ArgumentOutOfRangeException("e");
            }
        }

        public static AptxHd ToRate(this BluetoothAptxHdSampleRate e)
        {
            switch (e)
            {
                case BluetoothAptxHdSampleRate.Khz48000:
                    return AptxHd.APTX_HD_SAMPLE_FREQ_48000;
                case BluetoothAptxHdSampleRate.Khz44100:
                    return AptxHd.APTX_HD_SAMPLE_FREQ_44100;
                default:
                    // Same two-case rule as the low-latency conversion, so the AptxHd model can
                    // only toggle 48000 and 44100.
                    throw new System.ArgumentOutOfRangeException("e");
            }
        }
    }
}
