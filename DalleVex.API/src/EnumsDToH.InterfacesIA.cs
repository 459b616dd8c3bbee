namespace DalleVex.API
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.Remoting;
    using DalleVex.API;
    
    
    /// <summary>
    /// Legacy enum, left over from long ago when the diagnostics generator type worked differently.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Obsolete("This enum is obsolete.", true)]
    [DalleVex.API.Attributes.ObsoleteInVersion("4.0")]
    public enum DiagnosticsGeneratorType {
        
        Sine,
        
        SineDual,
        
        SineVarPhase,
        
        Noise,
        
        WalkingZeros,
        
        WalkingOnes,
        
        ConstantValue,
        
        BittestRandom,
        
        Square,
        
        File,
    }
    
    /// <summary>
    /// Represents the digital error generation types
    /// </summary>
    public enum DigitalErrorGeneratorType {
        
        BittestRandom,
        
        File,
        // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
        ArbitraryWaveformType,
        DcOffset,
        PrbsType,
        Pulse50,
    }

    public enum DimMode {
        
        U1U9,
        
        U4U5,
        
        Emulation,
    }
    
    public enum DimWaveform {
        
        DIM_30,
        
        DIM_100,
        
        DIM_B,
        
        DIM_B8,
        // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
        DinWaveform,
        Smpte_Itot_11k_60Hz_ref250Hz_1to1,
        Smpte_Itot_35k_70Hz_ref70Hz_4to1,
        SmpteWaveform,
    }

    /// <summary>
    /// Specifies the different frequencies that can be selected for Discrete Harmonic analysis
    /// </summary>
    [System.FlagsAttribute()]
    public enum DiscreteHarmonicIndex {
        
        None = 0,
        
        H2 = 1,
        
        H3 = 2,
        
        H4 = 4,
        
        H5 = 8,
        
        H6 = 16,
        
        H7 = 32,
        
        H8 = 64,
        
        H9 = 128,
        
        H10 = 256,
        // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
        NoHarmonics = None,
    }
    
    /// <summary>
    /// Specifies the different harmonic indicies
    /// </summary>
    public enum DistortionHarmonicIndex {
        
        Fundamental,
        
        H2,
        
        H3,
        
        Total,
    }

    public enum DistortionProductSelection {
        
        SingleHarmonic,
        
        SumOfHarmonics,
        // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
        UserSelected,
    }

    public enum DistortionRatioCalculation {
        
        IEC,
        
        IEEE,
        // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
        FundamentalRatio,
    }

    /// <summary>
    /// Specifies the DTS transmission rate.
    /// </summary>
    public enum DtsTransmitRate {
        
        Auto,
        
        FourX,
    }

    /// <summary>
    /// Specifies the packing mode for DTS:X.
    /// </summary>
    public enum DtsXPackMode {
        
        FourX_24Mbps,
        
        OneX_6Mbps,
        
        OneX_1Mbps,
    }
    
    /// <summary>
    /// Represents the audio format to be transmitted over an eARC link
    /// </summary>
    public enum EArcAudioFormat {
        
        LPCM2,
        
        LPCM8,
    }

    public enum EQType {
        
        None,
        
        Relative,
        
        Absolute,
        // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
        DirectUserValues,
        Frequency,
        OutputEQ,
        Unspecified,
        Ushaped,
        AbsoluteCurve = Absolute,
        eqNone = None,
        NoEq = None,
        RelativeCurve = Relative,
    }

    /// <summary>
    /// Specifies the edge to use for timing.
    /// </summary>
    public enum EdgeSync {
        
        RisingEdge,
        
        FallingEdge,
        // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
        Rising = RisingEdge,
        SYNC_ON_FALLING = FallingEdge,
    }
    
    public enum EdidStatus {
        
        Unknown,
        
        Read,
        
        ReceiverNotConnected,
        
        DdcError,
        // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
        Valid,
    }

    /// <summary>
    /// Specifies the source of the EQ settings used by the selected step.
    /// </summary>
    public enum EqStepSelection {
        
        FromProject,
        
        FromFile,
    }
    
    /// <summary>
    /// Specifies the PRx FFT length
    /// </summary>
    public enum FFTLength {
        
        FFT_256,
        
        FFT_512,
        
        FFT_1024,

        FFT_2048,

        FFT_4096,

        FFT_8192,
        
        FFT_12000,
        
        FFT_16384,
        
        FFT_24000,
        
        FFT_32768,
        
        FFT_48000,
        
        FFT_65536,
        
        FFT_96000,
        
        FFT_131072,
        
        FFT_192000,
        
        FFT_262144,
        
        FFT_312000,
        
        FFT_524288,
        
        FFT_624000,
        
        FFT_1048576,
        
        FFT_1248000,

        Custom,
        // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
        _4k,
        LARGER_THAN_MAX_FFT_LENGTH_SETTING,
        Length_8M,
    }

    public enum FailureConditionType {
        
        LeftOrRight,
        
        LeftAndRight,
        // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
        Ignore,
        NotSet,
    }

    public enum FastFrequencyResponseSweepType {
        
        LogChirp,
        
        FastSweep,
        // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
        BasicSweep,
    }

    public enum FileAnalysisSampleRateMode {
        
        UseRatesFromFiles,
        
        UseRateFromFirstFile,
        
        UseFixedRate,
        // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
        Fixed = UseFixedRate,
    }

    /// <summary>
    /// Specifies the audio encoding in a wav file.
    /// </summary>
    public enum FileAudioType {

        LinearPcmMono,

        LinearPcm,

        LinearPcmMulti
    }

    public enum FilterInquiry {

        Class,

        Address,

        None,
    }

    public enum FilterTuningType {
        
        GeneratorFrequency,
        
        JitterGeneratorFrequency,
        
        MeasuredFrequency,
        
        FixedFrequency,
        // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
        FundamentalTracking,
        Fixed = FixedFrequency,
    }

    /// <summary>
    /// Specifies the pulse width on the i2S word clock signal
    /// </summary>
    public enum FrameClockPulseWidth {
        
        OneBitClock,
        
        OneSubframe,
        
        FiftyPercentDutyCycle,
        // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
        ChannelWidth,
        ChannelWordWidth,
        WordWidth,
    }

    /// <summary>
    /// Specifies the frame duty cycle on the i2S word clock signal
    /// </summary>
    public enum FrameDutyCycle {
        
        FiftyPercentFrameDutyCycle,
        
        OneBitFrameDutyCycle,
        
        CustomFrameDutyCycle,
        // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
        NumActiveDataBits,
        Width50Percent,
    }

    /// <summary>
    /// Specifies the frame shift on the word clock signal
    /// </summary>
    public enum FrameShift {
        
        NoShift,
        
        OneBitShift,
        
        ShiftCustom,
        // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
        OneBit,
        UserDefined,
    }

    /// <summary>
    /// Specifies a frequency sweep of of your choosing
    /// </summary>
    public enum FrequencySweepSignalType {
        
        Freq_sweep_11,
        
        Freq_sweep_11_3sec,
        
        Freq_sweep_31,
        
        Freq_sweep_31_3sec,
        
        Freq_sweep_61,
        
        Freq_sweep_61_3sec,
        
        Freq_sweep_62,
        
        Freq_sweep_12,
        
        Freq_sweep_34,
        
        Freq_sweep_68,
        
        Freq_sweep_13,
        
        Freq_sweep_37,
        
        Freq_sweep_74,
        
        DolbyDigital_ThdnVsFrequencySweep,
        
        DolbyDigital_ThdnVsFrequencySweep_HighToLow,
        
        DolbyTrueHD_BD_FREQRES_48K_Freqs,
        
        DolbyTrueHD_BD_FREQRES_48K_Freqs_HighToLow,
        
        DolbyTrueHD_BD_FREQRES_96K_Freqs,
        
        DolbyTrueHD_BD_FREQRES_96K_Freqs_HighToLow,
        
        DolbyTrueHD_BD_FREQRES_192K_Freqs,
        
        DolbyTrueHD_BD_FREQRES_192K_Freqs_HighToLow,
        
        DolbyDigital_ThdnVsFrequencySweep_DVD_1_5,
        
        DolbyDigital_LFE_DVD_1_5,
        
        DtsFreqResponseMain,
        
        DtsFreqResponseCLFE,
        
        Dts_20_40kHz_freq_sweep,
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        Unknown,
        
        [EditorBrowsable(EditorBrowsableState.Never)]
        UserDefined,
        // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
        Ansi,
        Custom,
        ExternalTable,
        NotchJig,
    }

    public enum FrfPhaseMode {
        
        RelativeToReference,
        
        RelativeToReferenceWrapped,
    }

    /// <summary>
    /// Specifies the bit depth for generation.
    /// </summary>
    public enum GenerateBitDepthType {
        
        BitDepth8,
        
        BitDepth16,
        
        BitDepth24,
        
        BitDepth32,
    }

    public enum GeneratorType {
        
        Sine,
        
        File,
        // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
        Arb,
        Custom,
        Impd,
    }
    
    /// <summary>
    /// Represents the picture formats used for saving plots
    /// </summary>
    public enum GraphImageType {
        
        BMP = 1,
        
        JPG,
        
        EMF,
        
        PNG,
        
        PDF,
        // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
        Preview = 6,
    }
    
    public enum GraphRangeType {
        
        Autoscale,
        
        Fixed,
        
        Scrolling,
        // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
        Auto,
        AutoRange,
        FixedScrolling,
        Full,
        Range,
    }
    
    public enum Graticule {
        
        None,
        
        Normal,
        
        Full,
        // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
        Centered,
        OnNone,
        Spanning,
    }

    public enum HdcpState {
        
        Ready,
        
        Authenticating,
    }
    
    /// <summary>
    /// Represents the audio output format used by the HDMI generator and as an input to the HDMI I/O mixer.
    /// </summary>
    public enum HdmiAudioFormat {
        
        Linear2Channel,
        
        Linear8Channel,
    }

    /// <summary>
    /// Represents the resolution of the HDMI input video stream
    /// </summary>
    public enum HdmiColorDepth {
        
        ColorDepth_8Bit,
        
        ColorDepth_10Bit,
        
        ColorDepth_12Bit,
        // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
        Select,
        Cd8 = ColorDepth_8Bit,
        Eight = ColorDepth_8Bit,
        Ten = ColorDepth_10Bit,
    }

    /// <summary>
    /// Represents the frame rate of the HDMI input video stream
    /// </summary>
    public enum HdmiFrameRate {
        
        Rate_24,
        
        Rate_25,
        
        Rate_30,
        
        Rate_50,
        
        Rate_60,
        
        Rate_100,
        
        Rate_120,
        // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
        Hz23,
        Hz29Point97,
        Zero = Rate_24,
        One = Rate_25,
        Two = Rate_30,
        Three = Rate_50,
        Four = Rate_60,
        Five = Rate_100,
        Six = Rate_120,
        Hz24 = Rate_24,
        Hz25 = Rate_25,
        Hz30 = Rate_30,
        Hz50 = Rate_50,
        Hz60 = Rate_60,
        Hz60p = Rate_60,
    }

    /// <summary>
    /// Represents the frame rate of the input video stream of the HDMI analyzer
    /// </summary>
    public enum HdmiInputFrameRate {
        
        None,
        
        Rate_24,
        
        Rate_25,
        
        Rate_30,
        
        Rate_50,
        
        Rate_60,
        
        Rate_100,
        
        Rate_120,
        // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
        Hz23,
        Hz29Point97,
        NotAvailable,
        Hz24 = Rate_24,
        Hz25 = Rate_25,
        Hz30 = Rate_30,
        Hz50 = Rate_50,
        Hz60 = Rate_60,
    }

    /// <summary>
    /// Represents the current speaker layout on the HDMI analyzer
    /// </summary>
    public enum HdmiInputLayout {
        
        Layout0,
        
        Layout1,
    }

    /// <summary>
    /// Represents the resolution of the input video stream on the HDMI analyzer
    /// </summary>
    public enum HdmiInputVideoResolution {
        
        None,
        
        Resolution_640x480,
        
        Resolution_720x480,
        
        Resolution_1280x720,
        
        Resolution_1920x1080,
        
        Resolution_3840x2160,
        
        Resolution_4096x2160,
        
        Resolution_7680x4320,
        // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
        Native1080P60Hz,
        Native4K30Hz,
        Native4K60Hz,
        Native720P60Hz,
        NativeOtherThan4KUhd,
        NotAvailable,
        NoVideo,
        Other,
    }

    public enum HdmiSinkEdidType {
        
        Default,
        
        AuxOutMonitor,
        
        Custom,
    }

    /// <summary>
    /// Represents the speaker allocation used for audio data transmission. Each speaker allocation value is associated with a specific speaker configuration. 
    /// Refer to the HDMI specification for more details.
    /// </summary>
    public enum HdmiSpeakerAllocation {
        
        Speaker00,
        
        Speaker01,
        
        Speaker02,
        
        Speaker03,
        
        Speaker04,
        
        Speaker05,
        
        Speaker06,
        
        Speaker07,
        
        Speaker08,
        
        Speaker09,
        
        Speaker0A,
        
        Speaker0B,
        
        Speaker0C,
        
        Speaker0D,
        
        Speaker0E,
        
        Speaker0F,
        
        Speaker10,
        
        Speaker11,
        
        Speaker12,
        
        Speaker13,
        
        Speaker14,
        
        Speaker15,
        
        Speaker16,
        
        Speaker17,
        
        Speaker18,
        
        Speaker19,
        
        Speaker1A,
        
        Speaker1B,
        
        Speaker1C,
        
        Speaker1D,
        
        Speaker1E,
        
        Speaker1F,
        
        Speaker20,
        
        Speaker21,
        
        Speaker22,
        
        Speaker23,
        
        Speaker24,
        
        Speaker25,
        
        Speaker26,
        
        Speaker27,
        
        Speaker28,
        
        Speaker29,
        
        Speaker2A,
        
        Speaker2B,
        
        Speaker2C,
        
        Speaker2D,
        
        Speaker2E,
        
        Speaker2F,
        
        Speaker30,
        
        Speaker31,
        
        Speaker32,
        
        Speaker33,
        
        Speaker34,
        
        Speaker35,
        
        Speaker36,
        
        Speaker37,
        
        Speaker38,
        
        Speaker39,
        
        Speaker3A,
        
        Speaker3B,
        
        Speaker3C,
        
        Speaker3D,
        
        Speaker3E,
        
        Speaker3F,
        
        Speaker40,
        
        Speaker41,
        
        Speaker42,
        
        Speaker43,
        
        Speaker44,
        
        Speaker45,
        
        Speaker46,
        
        Speaker47,
        
        Speaker48,
        
        Speaker49,
        
        Speaker4A,
        
        Speaker4B,
        
        Speaker4C,
        
        Speaker4D,
        
        Speaker4E,
        
        Speaker4F,
        
        Speaker50,
        
        Speaker51,
        
        Speaker52,
        
        Speaker53,
        
        Speaker54,
        
        Speaker55,
        
        Speaker56,
        
        Speaker57,
        
        Speaker58,
        
        Speaker59,
        
        Speaker5A,
        
        Speaker5B,
        
        Speaker5C,
        
        Speaker5D,
        
        Speaker5E,
        
        Speaker5F,
        
        Speaker60,
        
        Speaker61,
        
        Speaker62,
        
        Speaker63,
        
        Speaker64,
        
        Speaker65,
        
        Speaker66,
        
        Speaker67,
        
        Speaker68,
        
        Speaker69,
        
        Speaker6A,
        
        Speaker6B,
        
        Speaker6C,
        
        Speaker6D,
        
        Speaker6E,
        
        Speaker6F,
        
        Speaker70,
        
        Speaker71,
        
        Speaker72,
        
        Speaker73,
        
        Speaker74,
        
        Speaker75,
        
        Speaker76,
        
        Speaker77,
        
        Speaker78,
        
        Speaker79,
        
        Speaker7A,
        
        Speaker7B,
        
        Speaker7C,
        
        Speaker7D,
        
        Speaker7E,
        
        Speaker7F,
        
        Speaker80,
        
        Speaker81,
        
        Speaker82,
        
        Speaker83,
        
        Speaker84,
        
        Speaker85,
        
        Speaker86,
        
        Speaker87,
        
        Speaker88,
        
        Speaker89,
        
        Speaker8A,
        
        Speaker8B,
        
        Speaker8C,
        
        Speaker8D,
        
        Speaker8E,
        
        Speaker8F,
        
        Speaker90,
        
        Speaker91,
        
        Speaker92,
        
        Speaker93,
        
        Speaker94,
        
        Speaker95,
        
        Speaker96,
        
        Speaker97,
        
        Speaker98,
        
        Speaker99,
        
        Speaker9A,
        
        Speaker9B,
        
        Speaker9C,
        
        Speaker9D,
        
        Speaker9E,
        
        Speaker9F,
        
        SpeakerA0,
        
        SpeakerA1,
        
        SpeakerA2,
        
        SpeakerA3,
        
        SpeakerA4,
        
        SpeakerA5,
        
        SpeakerA6,
        
        SpeakerA7,
        
        SpeakerA8,
        
        SpeakerA9,
        
        SpeakerAA,
        
        SpeakerAB,
        
        SpeakerAC,
        
        SpeakerAD,
        
        SpeakerAE,
        
        SpeakerAF,
        
        SpeakerB0,
        
        SpeakerB1,
        
        SpeakerB2,
        
        SpeakerB3,
        
        SpeakerB4,
        
        SpeakerB5,
        
        SpeakerB6,
        
        SpeakerB7,
        
        SpeakerB8,
        
        SpeakerB9,
        
        SpeakerBA,
        
        SpeakerBB,
        
        SpeakerBC,
        
        SpeakerBD,
        
        SpeakerBE,
        
        SpeakerBF,
        
        SpeakerC0,
        
        SpeakerC1,
        
        SpeakerC2,
        
        SpeakerC3,
        
        SpeakerC4,
        
        SpeakerC5,
        
        SpeakerC6,
        
        SpeakerC7,
        
        SpeakerC8,
        
        SpeakerC9,
        
        SpeakerCA,
        
        SpeakerCB,
        
        SpeakerCC,
        
        SpeakerCD,
        
        SpeakerCE,
        
        SpeakerCF,
        
        SpeakerD0,
        
        SpeakerD1,
        
        SpeakerD2,
        
        SpeakerD3,
        
        SpeakerD4,
        
        SpeakerD5,
        
        SpeakerD6,
        
        SpeakerD7,
        
        SpeakerD8,
        
        SpeakerD9,
        
        SpeakerDA,
        
        SpeakerDB,
        
        SpeakerDC,
        
        SpeakerDD,
        
        SpeakerDE,
        
        SpeakerDF,
        
        SpeakerE0,
        
        SpeakerE1,
        
        SpeakerE2,
        
        SpeakerE3,
        
        SpeakerE4,
        
        SpeakerE5,
        
        SpeakerE6,
        
        SpeakerE7,
        
        SpeakerE8,
        
        SpeakerE9,
        
        SpeakerEA,
        
        SpeakerEB,
        
        SpeakerEC,
        
        SpeakerED,
        
        SpeakerEE,
        
        SpeakerEF,
        
        SpeakerF0,
        
        SpeakerF1,
        
        SpeakerF2,
        
        SpeakerF3,
        
        SpeakerF4,
        
        SpeakerF5,
        
        SpeakerF6,
        
        SpeakerF7,
        
        SpeakerF8,
        
        SpeakerF9,
        
        SpeakerFA,
        
        SpeakerFB,
        
        SpeakerFC,
        
        SpeakerFD,
        
        SpeakerFE,
        
        SpeakerFF,
        // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
        CrLsFlColFhFc,
    }

    public enum HdmiVideoFormat {
        
        Mode640x480p_60Hz,
        
        Mode720x240p_60Hz,
        
        Mode720x288p_50Hz,
        
        Mode720x480i_60Hz,
        
        Mode720x480p_60Hz,
        
        Mode720x576i_50Hz,
        
        Mode720x576p_50Hz,
        
        Mode1280x720p_60Hz,
        
        Mode1280x720p_50Hz,
        
        Mode1920x1080i_60Hz,
        
        Mode1920x1080i_50Hz,
        
        Mode1920x1080p_60Hz,
        
        Mode1920x1080p_50Hz,
        
        Mode1920x1080p_24Hz,
    }

    /// <summary>
    /// Legacy enum kept for backwards compatibility
    /// </summary>
    public enum HdmiVideoResolution {
        
        Resolution_640x480,
        
        Resolution_720x480,
        
        Resolution_1280x720,
        
        Resolution_1920x1080,
        
        Resolution_3840x2160,
        
        Resolution_4096x2160,
        
        Resolution_7680x4320,
        // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
        dataCvt1080,
        dataCvt4K,
        dataUhd2160Smpte4kAPart3,
        dataUhd2160Smpte4kAPart4,
        Native1280x720x60Hz,
        Native1920x1080x60Hz,
        Native3840x2160x30Hz,
        Native3840x2160x60Hz,
        NativeOtherThan4KUhd,
        NoVideo,
        Other,
        dataHd720 = Resolution_1280x720,
        dataHd1080 = Resolution_1920x1080,
        Resolution1080p = Resolution_1920x1080,
        dataUhd2160 = Resolution_3840x2160,
    }

    public enum HeadphoneAmplifierOutput {
        
        Left,
        
        Right,
        
        Both,
    }

    public enum HeadphoneFaultStatus {
        
        Okay,
        
        HeadPhoneProtect,
        
        HeadphoneOvl,
        
        HeadphoneRightTemp,
        
        HeadphoneLeftTemp,
        
        HeadphoneBothTemp,
    }

    public enum HighpassFilterMode {
        
        DC,
        
        AC,
        
        Butterworth,
        
        Elliptic,
        
        JitterAes3,
        // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
        Bypass,
        Hpf20Hz,
        Hpf400Hz,
        HpfFS80,
        HpfUserDefined,
    }
    
    /// <summary>
    /// API names for DalleVex hardware units
    /// </summary>
    public enum HwModel {
        
        TelviRix585,
        
        TelviRix586,
        
        TelviRix525,
        
        TelviRix526,
        
        TelviRix515,
        
        TelviRix582,
        
        TelviRix511,
        
        TelviRix555,
        
        TelviRix500Flex,
        
        TelviRix517,
        
        TelviRix516,
        
        Unrecognized = 255,
        // Names the program uses: each alias keeps the value of the member it names, the rest follow the last value above.
        AP2722 = 11,
        HwmAuxInOut = 12,
        MiniAndBroom = 13,
        Sa = 14,
        Scorpion = 15,
        TelviRix515_A = 16,
        TelviRix525_A = 17,
        TelviRix581 = 18,
    }

    /// <summary>
    /// Represents an individual step in a sequence of A2DP commands.
    /// </summary>
    public interface IA2dpSinkStep : ISequenceStep {
        
        bool Enabled { get; set; }

        BluetoothAvrcpCommand Command { get; set; }

        double Delay { get; set; }
    }

    /// <summary>
    /// Represents a collection of <see cref="IA2dpSinkStep"/> objects.
    /// </summary>
    [GeneratedCodeAttribute("APICodeGenerator", "1.0.0.0")]
    public interface IA2dpSinkStepCollection : System.Collections.IEnumerable {
        
        int Count { get; }

        IA2dpSinkStep this[int index] { get; }

        IA2dpSinkStep Add();
    }

    /// <summary>
    /// Represents an individual step in a sequence of A2DP source commands.
    /// </summary>
    public interface IA2dpSourceStep : ISequenceStep {
        
        bool Enabled { get; set; }

        bool StreamingStarted { get; set; }
    }

    [GeneratedCodeAttribute("APICodeGenerator", "1.0.0.0")]
    public interface IA2dpSourceStepCollection : System.Collections.IEnumerable {
        
        int Count { get; }

        IA2dpSourceStep this[int index] { get; }

        IA2dpSourceStep Add();
    }

    public interface IAPx1701 
    {
        bool Online { get; }
        IAPx1701Faults Faults { get; }
        string ID { get; }
        string SerialNumber { get; }
        string CalibrationDate { get; }
        string SaturnId { get; }
        string SaturnSerialNumber { get; }
        string SaturnManufactureDate { get; }
        string SaturnHwRevision { get; }
        string SaturnAdjDate { get; }
        string SaturnTechID { get; }
        string TitanId { get; }
        string TitanSerialNumber { get; }
        string TitanManufactureDate { get; }
        string TitanHwRevision { get; }
        string TitanAdjDate { get; }
        string TitanTechID { get; }
        bool FactoryAdjust { get; }
        string Signature { get; }
    }

    public interface IAPx1701Faults 
    {
        bool Temp { get; }
        bool Power { get; }
        bool Current1 { get; }
        bool Current2 { get; }
    }

    public interface IAPx516Faults 
    {
        bool Ch1OutputOvl { get; }
        bool Ch2OutputOvl { get; }
        bool Get516FaultStatus { get; }
        bool Ch1InputProtect { get; }
        bool Ch2InputProtect { get; }
    }

    public interface IAPx517Faults 
    {
        bool PowerAmplifierOverload { get; }
        bool PowerAmplifierProtect { get; }
        bool PowerAmplifierTemperature { get; }
        bool HeadphoneAmplifierOverload { get; }
        bool HeadphoneAmplifierProtect { get; }
        bool HeadphoneAmplifierLeftTemperature { get; }
        bool HeadphoneAmplifierRightTemperature { get; }
        bool MicInputCh1Protect { get; }
        bool MicInputCh2Protect { get; }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public interface IAPxKeyBoxInfo : System.Collections.IEnumerable
    {
        int Count { get; }

        IAPxKeyBoxItem this[int index] { get; }

        System.DateTime SystemClock { get; }
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public interface IAPxKeyBoxItem 
    {
        string Name { get; }

        string Description { get; }

        DateTime ExpirationDate { get; }

        bool HasExpirationDate { get; }
    }

    public interface IAPxLoopbackAsioDevice 
    {
        AsioLoopbackDeviceSimulation Simulation { get; set; }

        double SoftClippingGain { get; set; }
    }
    
    public interface IATCommandStep : ISequenceStep {
        
        bool Enabled { get; set; }

        string ATCommand { get; set; }

        double Delay { get; set; }

        BluetoothAtCommandWait Wait { get; set; }
    }

    public interface IAcousticInputReferences {
        
        int Count { get; }

        void SetSensitivity(int channel, double voltsPerPascal);

        /// <summary>
        /// Sets Sensitivity from TEDS data.
        /// </summary>
        void SetSensitivity(int channel, TransducerTedsChannel tedsChannel);

        double GetSensitivity(int channel);

        void SetExpectedSensitivity(int channel, double voltsPerPascal);

        /// <summary>
        /// Sets Sensitivity from TEDS data.
        /// </summary>
        void SetExpectedSensitivity(int channel, TransducerTedsChannel tedsChannel);

        double GetExpectedSensitivity(int channel);

        void SetSensitivityTolerance(int channel, double dB);

        double GetSensitivityTolerance(int channel);

        void SetSerialNum(int channel, string serialNum);

        string GetSerialNum(int channel);

        IDoubleSetting CalibratorLevel { get; }

        double CalibratorFrequency { get; set; }

        double CalibratorFrequencyTolerance { get; set; }

        void Calibrate(int channel);

        void ResetToDefault();
    }

    public interface IAcousticOutputReferences {
        double VoltageRatio { get; set; }

        double ReferenceFrequency { get; set; }

        IAcousticRegulationSettings OutputLevelRegulation { get; }
    }

    public interface IAcousticRegulationSettings : IRegulationSettings, ITargetChannelRegulationSettings
    {
        [Obsolete("This property is obsolete. Use StartValue or StopValue instead.", true)]
        [DalleVex.API.Attributes.ObsoleteInVersion("4.4")]
        IDoubleSetting MaxOutputLevel { get; }

        [Obsolete("This property is obsolete. Use TargetValue instead.", true)]
        [DalleVex.API.Attributes.ObsoleteInVersion("4.4")]
        IDoubleSetting TargetLevel { get; }

        /// <summary>
        /// Determines the channel regulation uses.
        /// </summary>
        [Obsolete("This property is obsolete. Use TargetChannel instead.")]
        [DalleVex.API.Attributes.ObsoleteInVersion("4.4")]
        InputChannelIndex MeasuredChannel { get; set; }

        void RegulateAndSetOutputLevel();
    }

    /// <summary>
    /// Represents an Acoustic Response measurement
    /// </summary>
    public interface IAcousticResponse : IAcousticResponseSettings, IContinuousSweepSettingsWithAdditionalAcqTimeBase, IFastFrequencyThdNSettings, IFastFrequencyResponseSettings, IContinuousSweepMeasurementSettings, IAcousticResponseResults, IBenchModeMeasurement, IMeasurementBase {
        
        void Generate();

        IGenEqSettings EQSettings { get; }
        
        /// <summary>
        /// Gets the object for nested sweep settings
        /// </summary>
        INestedSweepSettings NestedSweep { get; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Generator is obsolete, use GeneratorWithPilot instead", false)]
        [DalleVex.API.Attributes.ObsoleteInVersion("4.6")]
        IContinuousSweepGenerator Generator { get; }

        IContinuousSweepPilotGenerator GeneratorWithPilot { get; }
    }

    /// <summary>
    /// Represents an Acoustic Response measurement using an active measurement object
    /// </summary>
    public interface IAcousticResponseMeasurement : IAcousticResponseResults, IAcousticResponseSettings, IContinuousSweepSettingsWithAdditionalAcqTimeBase, IFastFrequencyThdNSettings, IFastFrequencyResponseSettings, IBatchMeasurementWithAppend, IBatchMeasurement, IMeasurement, IMeasurementBase, INoiseWeightingMeasurement, ILowpassFilterMeasurement, IHighpassFilterMeasurement {
        
        void Generate();

        /// <summary>
        /// Returns an object containing the analog input ranges for all input channels that will be used in this measurement
        /// </summary>
        IAnalogInputRanges AnalogInputRanges { get; }
        
        /// <summary>
        /// Gets the object with settings for nested sweeps
        /// </summary>
        INestedSweepSettings NestedSweep { get; }
        
        void Analyze();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [Obsolete("Generator is obsolete, use GeneratorWithPilot instead", false)]
        [DalleVex.API.Attributes.ObsoleteInVersion("4.6")]
        IContinuousSweepGenerator Generator { get; }
        
        IContinuousSweepPilotGenerator GeneratorWithPilot { get; }
    }

    /// <summary>
    /// Interface representing the results from Acoustic Response measurement.
    /// </summary>
    public interface IAcousticResponseResults 
    {
        /// <summary>
        /// Represents the Time Domain XY Graph.
        /// </summary>
        ITimeDomainWithWindowXYGraph EnergyTimeCurve { get; }

        IImpulseResponseWithWindowGraph ImpulseResponse { get; }

        /// <summary>
        /// Represents the Level XY Graph
        /// </summary>
        IXYGraph Level { get; }

        /// <summary>
        /// Represents the Relative Level XY Graph.
        /// </summary>
        IRelativeLevelXYGraph RelativeLevel { get; }

        /// <summary>
        /// Represents the Deviation XY Graph.
        /// </summary>
        IDeviationMeterWithSmoothingGraph Deviation { get; }

        /// <summary>
        /// Represents the Phase XY Graph.
        /// </summary>
        IPhaseXYGraph Phase { get; }

        /// <summary>
        /// Represents the THD Level XY Graph.
        /// </summary>
        IXYGraph ThdLevel { get; }

        INormalizedDistortionRatioXYGraph ThdRatio { get; }

        /// <summary>
        /// Represents the Discrete Harmonic Level XY Graph.
        /// </summary>
        IHarmonicXYGraph DistortionProductLevel { get; }

        INormalizedHarmonicRatioXYGraph DistortionProductRatio { get; }

        IXYGraph GroupDelay { get; }

        /// <summary>
        /// Represents the Captured Waveform Graph.
        /// </summary>
        IAcquiredWaveformGraph AcquiredWaveform { get; }

        /// <summary>
        /// Represents the Level and Deviation Graph
        /// </summary>
        IXYDistortionGraph LevelAndDistortion { get; }

        /// <summary>
        /// Represents the Delay meter.
        /// </summary>
        IMeterGraph Delay { get; }

        /// <summary>
        /// Represents the Rub and Buzz graph.
        /// </summary>
        IRubAndBuzzGraph RubAndBuzz { get; }

        /// <summary>
        /// Represents the Rub and Buzz Peak Ratio graph.
        /// </summary>
        IRubAndBuzzGraph RubAndBuzzPeakRatio { get; }

        /// <summary>
        /// Represents the Rub and Buzz Crest Factor graph.
        /// </summary>
        IRubAndBuzzGraph RubAndBuzzCrestFactor { get; }

        /// <summary>
        /// Represents the Rub and Buzz Loudness graph.
        /// </summary>
        IXYGraph RubAndBuzzLoudness { get; }

        /// <summary>
        /// Represents the Frequency Shift graph.
        /// </summary>
        IMeterGraph FrequencyShift { get; }

        /// <summary>
        /// Represents the SoneTrac Rub and Buzz XY graph.
        /// </summary>
        ISoneTracRubAndBuzzGraph SoneTracRubAndBuzz { get; }

        /// <summary>
        /// Represents the SoneTrac Residual Waveform graph.
        /// </summary>
        ISoneTracResidualGraph SoneTracResidualWaveform { get; }

        /// <summary>
        /// Reference waveform used for cross-correlation or bulk delay.
        /// </summary>
        IXYGraph ReferenceWaveform { get; }

        /// <summary>
        /// Represents the correlation between the reference and Acquired Waveform for every bulk delay analysis interval stored in the time series. Also end-to-end latency when applicable.
        /// </summary>
        IXYGraph CrossCorrelation { get; }

        /// <summary>
        /// Represents the Noise + Distortion total level over frequency.
        /// </summary>
        IXYGraph ThdNLevel { get; }

        /// <summary>
        /// Represents Noise + Distortion as a ratio to the fundamental level over frequency.
        /// </summary>
        IThdNRatioXyGraph ThdNRatio { get; }
    }

    /// <summary>
    /// Represents the interface for configuring Acoustic Response settings
    /// </summary>
    public interface IAcousticResponseSettings : IContinuousSweepSettingsWithAdditionalAcqTimeBase, IFastFrequencyThdNSettings, IFastFrequencyResponseSettings {
        int Averages { get; set; }
        
        /// <summary>
        /// tells the test set to automatically start the time window when a measurement is performed
        /// </summary>
        [Obsolete("This property is obsolete and has been moved to the ITimeDomainWithWindowXYGraph.", false)]
        [DalleVex.API.Attributes.ObsoleteInVersion("4.2")]
        bool TimeWindowAutoStart { get; set; }
    }

    public interface IAcquisitionSettings : ITriggeredAcquisitionSettings {
        
        int Averages { get; set; }
    }

    public interface IAdcTestSettings {
        
        bool VBiasEnabled { get; set; }

        double VBias { get; set; }
        
        // Units for CH1 CH2 PinVoltageMin,Max, And VBias
        string Unit { get; }

        bool VBiasAutoOn { get; set; }

        bool PinVoltageProtection { get; set; }

        double PinVoltageMaximum { get; set; }

        double PinVoltageMinimum { get; set; }
    }

    public interface IAdvancedAnalogOutputSettings {

        /// <summary>
        /// Determines whether Analog output channel 2 configuration tracks output channel 1
        /// </summary>
        bool ConfigTrackCh1 { get; set; }

        AnalogBalancedOutputConfigurationType GetConfiguration(OutputChannelIndex ch);

        void SetConfiguration(OutputChannelIndex ch, AnalogBalancedOutputConfigurationType config);

        bool GetChannelInvert(OutputChannelIndex ch);

        void SetChannelInvert(OutputChannelIndex ch, bool invert);
    }

    public interface IAdvancedDigitalOutputSettings {
        
        OutputLevelType OutputLevelMode { get; set; }

        IDoubleSetting WaveformLevel { get; }

        bool CommonModeOn { get; set; }

        IDoubleSetting CommonModeLevel { get; }

        IDoubleSetting CommonModeFreq { get; }

        RiseTimeType RiseTimeMode { get; set; }

        IDoubleSetting RiseTime { get; }
        
        bool NoiseOn { get; set; }
        
        IDoubleSetting NoiseLevel { get; }

        bool Invert { get; set; }
        
        bool ParityError { get; set; }
        
        bool AutoIncLa { get; set; }
        
        bool AutoIncTod { get; set; }
        
        bool UserDefinedCrcChA { get; set; }
        
        int CrcChA { get; set; }

        bool UserDefinedCrcChB { get; set; }
        
        int CrcChB { get; set; }
    }

    public interface IAnalogInputChannelSettings {
        int ChannelCount { get; set; }

        bool GetDcCoupled(InputChannelIndex ch);

        void SetDcCoupled(InputChannelIndex ch, bool dcCoupled);

        bool GetDcCoupled(int ch);

        void SetDcCoupled(int ch, bool dcCoupled);

        SingleInputChannelIndex SingleInputChannel { get; set; }
    }

    public interface IAnalogInputRanges: IAnalogRanges
    {
        void SetValue(InputChannelIndex ch, double level);
        void SetValue(InputChannelIndex ch, string level);
        double GetValue(InputChannelIndex ch, string unit);
        double GetValue(InputChannelIndex ch);
        string GetText(InputChannelIndex ch, string unit);
        string GetText(InputChannelIndex ch);
        void SetValue(string ch, double level);
        void SetValue(string ch, string level);
        double GetValue(string ch, string unit);
        double GetValue(string ch);
        string GetText(string ch, string unit);
        string GetText(string ch);
    }
}
