using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.BT;
using DalleVex.FenmeVio.State.Statebase.Statevars;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.Om.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The settings of one A2DP codec in a codec collection: whether it may be used, its place in
    /// the order the codecs are offered in (DisplayIndex, 0 first), and the options of the codec
    /// (masks of the values the Bluetooth module may offer or take).
    /// </summary>
    public abstract class BluetoothCodecSettingsKind : ContainerKind
    {
        private readonly List<ScalarKind> _options = new List<ScalarKind>();

        protected BluetoothCodecSettingsKind(string name, a2dp_codec_type codecType, int displayIndex)
            : base(name)
        {
            CodecType = codecType;
            Enabled = Add(new BoolKind("Enabled", true));
            DisplayIndex = Add(new IntKind("DisplayIndex", displayIndex, 0));
        }

        /// <summary>Raised once a change to one of the codec's settings is committed.</summary>
        public event EventHandler AnyValueChanged;

        public a2dp_codec_type CodecType { get; }

        /// <summary>The codec as the program's API names it.</summary>
        public BluetoothA2dpCodec A2dpCodec
        {
            get
            {
                switch (CodecType)
                {
                    case a2dp_codec_type.aac:
                        return BluetoothA2dpCodec.AAC;
                    case a2dp_codec_type.aptx:
                        return BluetoothA2dpCodec.APTx;
                    case a2dp_codec_type.aptx_hd:
                        return BluetoothA2dpCodec.AptxHd;
                    case a2dp_codec_type.aptx_ll:
                        return BluetoothA2dpCodec.AptxLowLatency;
                    default:
                        return BluetoothA2dpCodec.SBC;
                }
            }
        }

        public BoolKind Enabled { get; }

        public IntKind DisplayIndex { get; }

        /// <summary>Whether this codec's settings are <paramref name="ancestor"/> or lie below it (false for anything that is no kind).</summary>
        public bool IsDescendant(object ancestor)
        {
            return ancestor is Kind kind && IsDescendant(kind);
        }

        /// <summary>Joins every setting to <see cref="AnyValueChanged"/>; the subclass calls it once its options are added.</summary>
        protected void InitializeCodecSettings()
        {
            foreach (ScalarKind setting in ScalarDescendants)
            {
                _options.Add(setting);
                setting.ValueChanged += OnOptionChanged;
            }
        }

        private void OnOptionChanged(object sender, EventArgs e)
        {
            AnyValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The names of the flags a mask holds, joined by commas.</summary>
        protected static string DescribeFlags<T>(T mask, Func<T, string> name)
            where T : struct
        {
            var e = (Enum)(object)mask;
            return string.Join(", ", Enum.GetValues(typeof(T)).Cast<T>().Where(v => e.HasFlag((Enum)(object)v)).Select(name));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (ScalarKind option in _options)
                    option.ValueChanged -= OnOptionChanged;
                _options.Clear();
                AnyValueChanged = null;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>SBC: the sample rates and channel modes offered (all by default).</summary>
    public class SbcCodecSettingsKind : BluetoothCodecSettingsKind
    {
        public SbcCodecSettingsKind(int displayIndex = 0)
            : base("Sbc", a2dp_codec_type.sbc, displayIndex)
        {
            SampleFreq = Add(new EnumKind<sbc_sample_freq>("SampleFreq", sbc_sample_freq.SBC_SAMPLE_FREQ_16000 | sbc_sample_freq.SBC_SAMPLE_FREQ_32000 | sbc_sample_freq.SBC_SAMPLE_FREQ_44100 | sbc_sample_freq.SBC_SAMPLE_FREQ_48000));
            ChannelMode = Add(new EnumKind<sbc_channel_mode>("ChannelMode", sbc_channel_mode.SBC_CHANNEL_MODE_MONO | sbc_channel_mode.SBC_CHANNEL_MODE_DUAL_CHANNEL | sbc_channel_mode.SBC_CHANNEL_MODE_STEREO | sbc_channel_mode.SBC_CHANNEL_MODE_JOINT_STEREO));
            InitializeCodecSettings();
        }

        public EnumKind<sbc_sample_freq> SampleFreq { get; }

        public EnumKind<sbc_channel_mode> ChannelMode { get; }
    }

    /// <summary>AAC: the MPEG versions offered (both by default) and whether a variable bit rate is offered.</summary>
    public class AacCodecSettingsKind : BluetoothCodecSettingsKind
    {
        public AacCodecSettingsKind(int displayIndex = 4)
            : base("Aac", a2dp_codec_type.aac, displayIndex)
        {
            MpegType = Add(new EnumKind<aac_mpeg_type>("MpegType", aac_mpeg_type.AAC_MPEG2_LC | aac_mpeg_type.AAC_MPEG4_LC));
            VariableBitRate = Add(new BoolKind("VariableBitRate"));
            InitializeCodecSettings();
        }

        public EnumKind<aac_mpeg_type> MpegType { get; }

        public BoolKind VariableBitRate { get; }

        /// <summary>The MPEG versions offered, then VBR where a variable bit rate is offered ("MPEG-2, MPEG-4, VBR").</summary>
        public string Description
        {
            get
            {
                string versions = DescribeFlags(MpegType.Value, v => v == aac_mpeg_type.AAC_MPEG2_LC ? "MPEG-2" : "MPEG-4");
                return VariableBitRate.Value ? (versions.Length > 0 ? versions + ", VBR" : "VBR") : versions;
            }
        }
    }

    /// <summary>aptX: the sample rates offered (all by default).</summary>
    public class AptxCodecSettingsKind : BluetoothCodecSettingsKind
    {
        public AptxCodecSettingsKind(int displayIndex = 1)
            : base("Aptx", a2dp_codec_type.aptx, displayIndex)
        {
            SampleFreq = Add(new EnumKind<aptx_sampling_freq>("SampleFreq", aptx_sampling_freq.APTX_SAMPLE_FREQ_16000 | aptx_sampling_freq.APTX_SAMPLE_FREQ_32000 | aptx_sampling_freq.APTX_SAMPLE_FREQ_44100 | aptx_sampling_freq.APTX_SAMPLE_FREQ_48000));
            InitializeCodecSettings();
        }

        public EnumKind<aptx_sampling_freq> SampleFreq { get; }
    }

    /// <summary>aptX Low Latency: the sample rates offered (both by default).</summary>
    public class AptxLowLatencyCodecSettingsKind : BluetoothCodecSettingsKind
    {
        public AptxLowLatencyCodecSettingsKind(int displayIndex = 2)
            : base("AptxLowLatency", a2dp_codec_type.aptx_ll, displayIndex)
        {
            SampleFreq = Add(new EnumKind<aptx_ll_sampling_freq>("SampleFreq", aptx_ll_sampling_freq.APTX_LL_SAMPLE_FREQ_44100 | aptx_ll_sampling_freq.APTX_LL_SAMPLE_FREQ_48000));
            InitializeCodecSettings();
        }

        public EnumKind<aptx_ll_sampling_freq> SampleFreq { get; }
    }

    /// <summary>aptX HD: the sample rates offered (both by default).</summary>
    public class AptxHdCodecSettingsKind : BluetoothCodecSettingsKind
    {
        public AptxHdCodecSettingsKind(int displayIndex = 3)
            : base("AptxHd", a2dp_codec_type.aptx_hd, displayIndex)
        {
            SampleFreq = Add(new EnumKind<aptx_hd_sampling_freq>("SampleFreq", aptx_hd_sampling_freq.APTX_HD_SAMPLE_FREQ_44100 | aptx_hd_sampling_freq.APTX_HD_SAMPLE_FREQ_48000));
            InitializeCodecSettings();
        }

        public EnumKind<aptx_hd_sampling_freq> SampleFreq { get; }
    }
}
