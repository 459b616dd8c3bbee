using System;

namespace DalleVex.BT
{
    /// <summary>The SBC sample rates, as flags of the mask the Bluetooth module offers or asks for.</summary>
    [Flags]
    public enum sbc_sample_freq
    {
        SBC_SAMPLE_FREQ_16000 = 1,
        SBC_SAMPLE_FREQ_32000 = 2,
        SBC_SAMPLE_FREQ_44100 = 4,
        SBC_SAMPLE_FREQ_48000 = 8,
    }

    /// <summary>The SBC channel modes, as flags of the module's mask.</summary>
    [Flags]
    public enum sbc_channel_mode
    {
        SBC_CHANNEL_MODE_MONO = 1,
        SBC_CHANNEL_MODE_DUAL_CHANNEL = 2,
        SBC_CHANNEL_MODE_STEREO = 4,
        SBC_CHANNEL_MODE_JOINT_STEREO = 8,
    }

    /// <summary>The aptX sample rates, as flags of the module's mask.</summary>
    [Flags]
    public enum aptx_sampling_freq
    {
        APTX_SAMPLE_FREQ_16000 = 1,
        APTX_SAMPLE_FREQ_32000 = 2,
        APTX_SAMPLE_FREQ_44100 = 4,
        APTX_SAMPLE_FREQ_48000 = 8,
    }

    /// <summary>The aptX Low Latency sample rates, as flags of the module's mask.</summary>
    [Flags]
    public enum aptx_ll_sampling_freq
    {
        APTX_LL_SAMPLE_FREQ_44100 = 1,
        APTX_LL_SAMPLE_FREQ_48000 = 2,
    }

    /// <summary>The aptX HD sample rates, as flags of the module's mask.</summary>
    [Flags]
    public enum aptx_hd_sampling_freq
    {
        APTX_HD_SAMPLE_FREQ_44100 = 1,
        APTX_HD_SAMPLE_FREQ_48000 = 2,
    }

    /// <summary>The AAC object types (MPEG versions), as flags of the module's mask.</summary>
    [Flags]
    public enum aac_mpeg_type
    {
        AAC_MPEG2_LC = 1,
        AAC_MPEG4_LC = 2,
    }
}
