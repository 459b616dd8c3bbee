using System;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    /// <summary>
    /// Enumerates the signal generation types
    /// </summary>
    [ComVisible(true)]
    public enum GeneratorType
    {
        /// <summary>
        /// Sine is 0 and therefore the default generator.
        /// </summary>
        Sine,
        File
    }
    
    /// <summary>
    /// Enumerates the input window step required action
    /// </summary>
    [ComVisible(true)]
    public enum InputStepType
    {
        PromptUserForInput,
        PromptUserForPassFail
    }

    /// <summary>
    /// Enumerates the IMD type of generator
    /// </summary>
    [ComVisible(true)]
    public enum IMDType
    {
        /// <summary>
        /// Values are positional: SMPTE 0, DFD 1, CCIF 2, MOD 3.
        /// </summary>
        SMPTE, DFD, CCIF, MOD
    }

    /// <summary>
    /// Enumerates the error metrics mode of the generator
    /// </summary>
    [ComVisible(true)]
    public enum IMDMode
    {
        d2, d3, d23, d25
    }

    /// <summary>
    /// Enumerates the IMD type of analysis
    /// </summary>
    [ComVisible(true)]
    public enum ImdAnalysisType
    {
        /// <summary>
        /// Dim is 3. ImdGeneratorSignalType numbers the same families differently, so do not cast
        /// between them.
        /// </summary>
        SmpteDin,
        Dfd,
        Ccif,
	    Dim
    }

    /// <summary>
    /// Enumerates the IMD sweep frequency types available
    /// </summary>
    [ComVisible(true)]
    public enum ImdFrequencySweepType
    {
        Frequency1,
        Frequency2,
    }

    /// <summary>
    /// Enumerates the IMD type of stimulus
    /// </summary>
    [ComVisible(true)]
    public enum ImdGeneratorSignalType
    {
        /// <summary>
        /// Values are positional from 0 to 8. DIM_30 is 5 here but 0 in DimWaveform.
        /// </summary>
        Smpte10To1,
        Smpte4To1,
        Smpte1To1,
        Din,
        Dfd,
        DIM_30,
        DIM_100,
        DIM_B,
		DIM_B8,
    }

    /// <summary>
    /// Enumerates the PRS or MLS delay generator signal types available
    /// </summary>
    [ComVisible(true)]
    public enum DelayStimulusType
    {
        PRS,
        MLS,
    }

    /// <summary>
    /// Enumerates the PRS sequence length
    /// </summary>
    [ComVisible(true)]
    public enum DelayStimulusSequenceLength
    {
        /// <summary>
        /// Values are indexes, not lengths: the length is 16 &lt;&lt; value, for example L64 gives
        /// 16 &lt;&lt; 2 = 64.
        /// </summary>
        L16,
        L32,
        L64,
        L128,
    }

    /// <summary>
    /// Enumerates the IMD type of generator
    /// </summary>
    [ComVisible(true)]
    public enum ImdGeneratorType
    {
        Imd,
        File
    }

    /// <summary>
    /// Enumerates the IMD DIM waveforms
    /// </summary>
    [ComVisible(true)]
    public enum DimWaveform
    {
        /// <summary>
        /// Offset by 5 from the DIM members of ImdGeneratorSignalType: DIM_B is 2 here and 7 there.
        /// </summary>
        DIM_30,
        DIM_100,
        DIM_B,
        DIM_B8,
    }

    /// <summary>
    /// Enumerates the IMD DIM modes
    /// </summary>
    [ComVisible(true)]
    public enum DimMode
    {
        U1U9,
        U4U5,
        Emulation,
    }

    /// <summary>
    /// Enumerates the referenced value for comparison meter limit checking
    /// </summary>
    [ComVisible(true)]
    public enum CompareMeterReference
    {
        /// <summary>
        /// Constant takes 0, so the channel number equals the value: Ch1 is 1 and Ch16 is 16.
        /// </summary>
        Constant,
        Ch1,
        Ch2,
        Ch3,
        Ch4,
        Ch5,
        Ch6,
        Ch7,
        Ch8,
        Ch9,
        Ch10,
        Ch11,
        Ch12,
        Ch13,
        Ch14,
        Ch15,
        Ch16
    }

    /// <summary>
    /// Enumerates the input/output channel indices, including 'none'.
    /// </summary>
    [ComVisible(true)]
    public enum CursorChannelIndex
    {
        /// <summary>
        /// None is -1 so that Ch1 is 0 and matches InputChannelIndex.
        /// </summary>
        None = -1,
        Ch1,
        Ch2,
        Ch3,
        Ch4,
        Ch5,
        Ch6,
        Ch7,
        Ch8,
        Ch9,
        Ch10,
        Ch11,
        Ch12,
        Ch13,
        Ch14,
        Ch15,
        Ch16,
    }

    /// <summary>
    /// Enumerates the frame clock pulse width options
    /// </summary>
    [ComVisible(true)]
    public enum FrameClockPulseWidth
    {
        /// <summary>
        /// OneBitClock is 0 and FiftyPercentDutyCycle is 2.
        /// </summary>
        OneBitClock,        // a.k.a. "1-Bit Clock Width"
        OneSubframe,        // a.k.a. "1 Sub-Frame Width"
        FiftyPercentDutyCycle // a.k.a. "50% Duty Cycle"
    }

    /// <summary>
    /// Enumerates the frame clock duty cycle options
    /// </summary>
    [ComVisible(true)]
    public enum FrameDutyCycle
    {
        /// <summary>
        /// The 50% option is 0 here but 2 in FrameClockPulseWidth, so values cannot be copied
        /// between them.
        /// </summary>
        FiftyPercentFrameDutyCycle, // a.k.a. "50% Duty Cycle"
        OneBitFrameDutyCycle,       // a.k.a. "1-Bit Duty Cycle"
        CustomFrameDutyCycle,       // a.k.a. "Custom Duty Cycle"
    }

    /// <summary>
    /// Enumerates the serial frame shift options
    /// </summary>
    [ComVisible(true)]
    public enum FrameShift
    {
        NoShift,		// a.k.a. "No Shift"
        OneBitShift,    // a.k.a. "1-Bit Shift"
        ShiftCustom,    // "Custom Shift" corresponds to TelviRix value "Specified Shift"
    }

    /// <summary>
    /// Enumerates the reference edge sync options
    /// </summary>
    [ComVisible(true)]
    public enum EdgeSync
    {
        RisingEdge,     // a.k.a. "Rising Edge"
        FallingEdge,    // a.k.a. "Falling Edge"
    }

    /// <summary>
    /// Enumerates the frequency sweep signal types
    /// </summary>
    [ComVisible(true)]
    public enum FrequencySweepSignalType
    {
        /// <summary>
        /// Values are positional: Unknown is 26 and UserDefined is 27. Inserting a sweep renumbers
        /// both.
        /// </summary>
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
        Unknown,
        UserDefined
    }
    
    /// <summary>
    /// Enumerates the device monitor and generator bit depth
    /// </summary>
    [ComVisible(true)]
    public enum GenerateBitDepthType
    {
        /// <summary>
        /// The value is an index: bits = (value * 8) + 8, for example BitDepth32 is 3, giving 32.
        /// </summary>
        BitDepth8,
        BitDepth16,
        BitDepth24,
        BitDepth32,
    }

    /// <summary>
    /// Enumerates the bit field types available for digital error generation
    /// </summary>
    [ComVisible(true)]
    public enum DigitalErrorGeneratorType
    {
        /// <summary>
        /// These are 0 and 1 here, but 7 and 9 in DiagnosticsGeneratorType.
        /// </summary>
        BittestRandom,
        File
    }

    /// <summary>
    /// Enumerates the input frequency scaling types
    /// </summary>
    [ComVisible(true)]
    public enum InputFrequencyScalingType
    {
        InputRate,
        OutputSampleRate,
        FixedRate,
    }

    /// <summary>
    /// Enumerates the diagnostics playback interface generator signals
    /// </summary>
    [ComVisible(true)]
    public enum TestBoxDiagnosticsGeneratorMode
    {
        Off,
        Sine,
    }

    /// <summary>
    /// Enumerates the diagnostics playback interface generator signals
    /// </summary>
    [ComVisible(true)]
    public enum TestBoxDiagnosticsGeneratorSignal
    {
        /// <summary>
        /// Values are positional from Sine at 0 to Subwoofer at 33. Inserting a member renumbers
        /// every later one.
        /// </summary>
        Sine,
        Multitone,
        Noise,
        Levels,
        FullScale,
        ZeroSignal,
        KHzTone1,
        KHz12Tone1,
        KHzTone2,
        KHz8Tone3,
        KHz9Tone3,
        KHz11Tone3,
        KHz1,
        SFDR,
        Rand,
        Silence,
        ClockTest,
        L001,
        IMD,
        Same,
        Diff,
        SNR1,
        SNR2,
        FF,
        sil,
        Noise3,
        Tone_L1,
        Tone_L01,
        Tone_R1,
        Tone_R01,
        Tone_C1,
        Tone_C01,
        WNoiseT120,
        Subwoofer,
    }

    /// <summary>
    /// Enumerates the diagnostics interface test box generator waveform output lock mode.
    /// </summary>
    [ComVisible(true)]
    public enum TestBoxDiagnosticsGeneratorLockMode
    {
        InternalLock,
        ExternalLock,
    }

    /// <summary>
    /// Enumerates the DTS Transmit Rate Options
    /// </summary>
    [ComVisible(true)]
    public enum DtsTransmitRate
    {
        Auto,
        FourX,
    }

    /// <summary>
    /// Enumerates the DTS XPack Mode Options
    /// </summary>
    [ComVisible(true)]
    public enum DtsXPackMode
    {
        FourX_24Mbps,
        OneX_6Mbps,
        OneX_1Mbps,
    }

    /// <summary>
    /// Enumerates the signal value engineering units.
    /// </summary>
    [ComVisible(true)]
    public enum ValueUnit
    {
        Unknown, //this should not exist but we need an enum for x as unknown vs user defined and y as unknown vs undefined; we may be able to count up past the defined y's
        Volt,
        Watt,
        Amp,
        Degree,
        Hertz,
        Ohm,
        Second,
        SquareVoltsPerHertz,
        VoltsPerSqrtHertz,
    }

    /// <summary>
    /// Enumerates implementations of quality measurements for audio analyzer
    /// </summary>
    [ComVisible(true)]
    public enum QualityMeasurementType
    {
        /// <summary>
        /// LCeq at 1 and Lceq at 2 differ only in letter case, so select by value.
        /// </summary>
        LAeq,
        LCeq,
        Lceq,
        Lpa,
        Lpc,
        Lpe,
        Lpi,
        Lpt,
    }

    /// <summary>
    /// Enumerates HDMI video resolutions
    /// </summary>
    [ComVisible(true)]
    public enum HdmiVideoResolution
    {
        /// <summary>
        /// One lower than HdmiInputVideoResolution for the same size, because None takes 0 there.
        /// 1920x1080 is 3 here and 4 there.
        /// </summary>
        Resolution_640x480 = 0,
        Resolution_720x480 = 1,
        Resolution_1280x720 = 2,
        Resolution_1920x1080 = 3,
        Resolution_3840x2160 = 4,
        Resolution_4096x2160 = 5,
        Resolution_7680x4320 = 6,
    }

    /// <summary>
    /// Enumerates HDMI video format options
    /// </summary>
    [ComVisible(true)]
    public enum HdmiVideoFormat
    {
        /// <summary>
        /// Values are positional codes. Mode1920x1080p_24Hz is 13.
        /// </summary>
        Mode640x480p_60Hz = 0,
        Mode720x240p_60Hz = 1,
        Mode720x288p_50Hz = 2,
        Mode720x480i_60Hz = 3,
        Mode720x480p_60Hz = 4,
        Mode720x576i_50Hz = 5,
        Mode720x576p_50Hz = 6,
        Mode1280x720p_60Hz = 7,
        Mode1280x720p_50Hz = 8,
        Mode1920x1080i_60Hz = 9,
        Mode1920x1080i_50Hz = 10,
        Mode1920x1080p_60Hz = 11,
        Mode1920x1080p_50Hz = 12,
        Mode1920x1080p_24Hz = 13,
    }

    /// <summary>
    /// Enumerates HDMI speaker allocations
    /// </summary>
    [ComVisible(true)]
    public enum HdmiSpeakerAllocation
    {
        /// <summary>
        /// The hex suffix is the value, for example SpeakerA0 = 0xA0 = 160. The members cover the
        /// whole byte range, 0 to 255.
        /// </summary>
        Speaker00 = 0,
        Speaker01 = 1,
        Speaker02 = 2,
        Speaker03 = 3,
        Speaker04 = 4,
        Speaker05 = 5,
        Speaker06 = 6,
        Speaker07 = 7,
        Speaker08 = 8,
        Speaker09 = 9,
        Speaker0A = 10,
        Speaker0B = 11,
        Speaker0C = 12,
        Speaker0D = 13,
        Speaker0E = 14,
        Speaker0F = 15,
        Speaker10 = 16,
        Speaker11 = 17,
        Speaker12 = 18,
        Speaker13 = 19,
        Speaker14 = 20,
        Speaker15 = 21,
        Speaker16 = 22,
        Speaker17 = 23,
        Speaker18 = 24,
        Speaker19 = 25,
        Speaker1A = 26,
        Speaker1B = 27,
        Speaker1C = 28,
        Speaker1D = 29,
        Speaker1E = 30,
        Speaker1F = 31,
        Speaker20 = 32,
        Speaker21 = 33,
        Speaker22 = 34,
        Speaker23 = 35,
        Speaker24 = 36,
        Speaker25 = 37,
        Speaker26 = 38,
        Speaker27 = 39,
        Speaker28 = 40,
        Speaker29 = 41,
        Speaker2A = 42,
        Speaker2B = 43,
        Speaker2C = 44,
        Speaker2D = 45,
        Speaker2E = 46,
        Speaker2F = 47,
        Speaker30 = 48,
        Speaker31 = 49,
        Speaker32 = 50,
        Speaker33 = 51,
        Speaker34 = 52,
        Speaker35 = 53,
        Speaker36 = 54,
        Speaker37 = 55,
        Speaker38 = 56,
        Speaker39 = 57,
        Speaker3A = 58,
        Speaker3B = 59,
        Speaker3C = 60,
        Speaker3D = 61,
        Speaker3E = 62,
        Speaker3F = 63,
        Speaker40 = 64,
        Speaker41 = 65,
        Speaker42 = 66,
        Speaker43 = 67,
        Speaker44 = 68,
        Speaker45 = 69,
        Speaker46 = 70,
        Speaker47 = 71,
        Speaker48 = 72,
        Speaker49 = 73,
        Speaker4A = 74,
        Speaker4B = 75,
        Speaker4C = 76,
        Speaker4D = 77,
        Speaker4E = 78,
        Speaker4F = 79,
        Speaker50 = 80,
        Speaker51 = 81,
        Speaker52 = 82,
        Speaker53 = 83,
        Speaker54 = 84,
        Speaker55 = 85,
        Speaker56 = 86,
        Speaker57 = 87,
        Speaker58 = 88,
        Speaker59 = 89,
        Speaker5A = 90,
        Speaker5B = 91,
        Speaker5C = 92,
        Speaker5D = 93,
        Speaker5E = 94,
        Speaker5F = 95,
        Speaker60 = 96,
        Speaker61 = 97,
        Speaker62 = 98,
        Speaker63 = 99,
        Speaker64 = 100,
        Speaker65 = 101,
        Speaker66 = 102,
        Speaker67 = 103,
        Speaker68 = 104,
        Speaker69 = 105,
        Speaker6A = 106,
        Speaker6B = 107,
        Speaker6C = 108,
        Speaker6D = 109,
        Speaker6E = 110,
        Speaker6F = 111,
        Speaker70 = 112,
        Speaker71 = 113,
        Speaker72 = 114,
        Speaker73 = 115,
        Speaker74 = 116,
        Speaker75 = 117,
        Speaker76 = 118,
        Speaker77 = 119,
        Speaker78 = 120,
        Speaker79 = 121,
        Speaker7A = 122,
        Speaker7B = 123,
        Speaker7C = 124,
        Speaker7D = 125,
        Speaker7E = 126,
        Speaker7F = 127,
        Speaker80 = 128,
        Speaker81 = 129,
        Speaker82 = 130,
        Speaker83 = 131,
        Speaker84 = 132,
        Speaker85 = 133,
        Speaker86 = 134,
        Speaker87 = 135,
        Speaker88 = 136,
        Speaker89 = 137,
        Speaker8A = 138,
        Speaker8B = 139,
        Speaker8C = 140,
        Speaker8D = 141,
        Speaker8E = 142,
        Speaker8F = 143,
        Speaker90 = 144,
        Speaker91 = 145,
        Speaker92 = 146,
        Speaker93 = 147,
        Speaker94 = 148,
        Speaker95 = 149,
        Speaker96 = 150,
        Speaker97 = 151,
        Speaker98 = 152,
        Speaker99 = 153,
        Speaker9A = 154,
        Speaker9B = 155,
        Speaker9C = 156,
        Speaker9D = 157,
        Speaker9E = 158,
        Speaker9F = 159,
        SpeakerA0 = 160,
        SpeakerA1 = 161,
        SpeakerA2 = 162,
        SpeakerA3 = 163,
        SpeakerA4 = 164,
        SpeakerA5 = 165,
        SpeakerA6 = 166,
        SpeakerA7 = 167,
        SpeakerA8 = 168,
        SpeakerA9 = 169,
        SpeakerAA = 170,
        SpeakerAB = 171,
        SpeakerAC = 172,
        SpeakerAD = 173,
        SpeakerAE = 174,
        SpeakerAF = 175,
        SpeakerB0 = 176,
        SpeakerB1 = 177,
        SpeakerB2 = 178,
        SpeakerB3 = 179,
        SpeakerB4 = 180,
        SpeakerB5 = 181,
        SpeakerB6 = 182,
        SpeakerB7 = 183,
        SpeakerB8 = 184,
        SpeakerB9 = 185,
        SpeakerBA = 186,
        SpeakerBB = 187,
        SpeakerBC = 188,
        SpeakerBD = 189,
        SpeakerBE = 190,
        SpeakerBF = 191,
        SpeakerC0 = 192,
        SpeakerC1 = 193,
        SpeakerC2 = 194,
        SpeakerC3 = 195,
        SpeakerC4 = 196,
        SpeakerC5 = 197,
        SpeakerC6 = 198,
        SpeakerC7 = 199,
        SpeakerC8 = 200,
        SpeakerC9 = 201,
        SpeakerCA = 202,
        SpeakerCB = 203,
        SpeakerCC = 204,
        SpeakerCD = 205,
        SpeakerCE = 206,
        SpeakerCF = 207,
        SpeakerD0 = 208,
        SpeakerD1 = 209,
        SpeakerD2 = 210,
        SpeakerD3 = 211,
        SpeakerD4 = 212,
        SpeakerD5 = 213,
        SpeakerD6 = 214,
        SpeakerD7 = 215,
        SpeakerD8 = 216,
        SpeakerD9 = 217,
        SpeakerDA = 218,
        SpeakerDB = 219,
        SpeakerDC = 220,
        SpeakerDD = 221,
        SpeakerDE = 222,
        SpeakerDF = 223,
        SpeakerE0 = 224,
        SpeakerE1 = 225,
        SpeakerE2 = 226,
        SpeakerE3 = 227,
        SpeakerE4 = 228,
        SpeakerE5 = 229,
        SpeakerE6 = 230,
        SpeakerE7 = 231,
        SpeakerE8 = 232,
        SpeakerE9 = 233,
        SpeakerEA = 234,
        SpeakerEB = 235,
        SpeakerEC = 236,
        SpeakerED = 237,
        SpeakerEE = 238,
        SpeakerEF = 239,
        SpeakerF0 = 240,
        SpeakerF1 = 241,
        SpeakerF2 = 242,
        SpeakerF3 = 243,
        SpeakerF4 = 244,
        SpeakerF5 = 245,
        SpeakerF6 = 246,
        SpeakerF7 = 247,
        SpeakerF8 = 248,
        SpeakerF9 = 249,
        SpeakerFA = 250,
        SpeakerFB = 251,
        SpeakerFC = 252,
        SpeakerFD = 253,
        SpeakerFE = 254,
        SpeakerFF = 255,
    }

    /// <summary>
    /// Enumerates HDMI audio formats
    /// </summary>
    [ComVisible(true)]
    public enum HdmiAudioFormat
    {
        Linear2Channel = 0,
        Linear8Channel = 1,
    }

    /// <summary>
    /// Enumerates HDMI color depths
    /// </summary>
    [ComVisible(true)]
    public enum HdmiColorDepth
    {
        /// <summary>
        /// The value is an index: ColorDepth_12Bit is 2, not 12.
        /// </summary>
        ColorDepth_8Bit = 0,
        ColorDepth_10Bit = 1,
        ColorDepth_12Bit = 2,
    }

    /// <summary>
    /// Enumerates HDMI frame rates
    /// </summary>
    [ComVisible(true)]
    public enum HdmiFrameRate
    {
        /// <summary>
        /// Rate_60 is 4 here but 5 in HdmiInputFrameRate, where None takes 0.
        /// </summary>
        Rate_24 = 0,
        Rate_25 = 1,
        Rate_30 = 2,
        Rate_50 = 3,
        Rate_60 = 4,
        Rate_100 = 5,
        Rate_120 = 6,
    }

    /// <summary>
    /// Enumerates the HDMI output EDID types
    /// </summary>
    [ComVisible(true)]
    public enum HdmiSinkEdidType
    {
        Default = 0,
        AuxOutMonitor = 1,
        Custom = 2,
    }

    /// <summary>
    /// Enumerates the HDMI Input Layout Types
    /// </summary>
    [ComVisible(true)]
    public enum HdmiInputLayout
    {
        Layout0 = 0,
        Layout1 = 1,
    }

    /// <summary>
    /// Enumerates the frame rate options for HDMI input
    /// </summary>
    [ComVisible(true)]
    public enum HdmiInputFrameRate
    {
        /// <summary>
        /// None takes 0, so each rate is one above HdmiFrameRate.
        /// </summary>
        None = 0,
        Rate_24 = 1,
        Rate_25 = 2,
        Rate_30 = 3,
        Rate_50 = 4,
        Rate_60 = 5,
        Rate_100 = 6,
        Rate_120 = 7,
    }

    /// <summary>
    /// Enumerates the video resolutions for HDMI input
    /// </summary>
    [ComVisible(true)]
    public enum HdmiInputVideoResolution
    {
        /// <summary>
        /// None takes 0, so each resolution is one above HdmiVideoResolution.
        /// </summary>
        None = 0,
        Resolution_640x480 = 1,
        Resolution_720x480 = 2,
        Resolution_1280x720 = 3,
        Resolution_1920x1080 = 4,
        Resolution_3840x2160 = 5,
        Resolution_4096x2160 = 6,
        Resolution_7680x4320 = 7,
    }

    /// <summary>
    /// Enumerates the HDCP authentication states
    /// </summary>
    [ComVisible(true)]
    public enum HdcpState
    {
        Ready,
        Authenticating,
    }

    /// <summary>
    /// Enumerates the CEC command types
    /// </summary>
    [ComVisible(true)]
    public enum CecCommandTypeEnum
    {
        /// <summary>
        /// The hex in each name is not the value: InitiateARC_0xC0 is 0. Map to the byte explicitly
        /// rather than cast.
        /// </summary>
        InitiateARC_0xC0 = 0,
        ReportARCInitiated_0xC1 = 1,
        ReportARCTerminated_0xC2 = 2,
        RequestARCInitiation_0xC3 = 3,
        RequestARCTermination_0xC4 = 4,
        TerminateARC_0xC5 = 5,
        Ping = 6,
    }

    /// <summary>
    /// Enumerates the CEC device types
    /// </summary>
    [ComVisible(true)]
    public enum CecDeviceType
    {
        /// <summary>
        /// Values 0 to 15 fit in four bits. DeviceTypeBroadcast is 15.
        /// </summary>
        DeviceTypeTv = 0,
        DeviceTypeRec1 = 1,
        DeviceTypeRec2 = 2,
        DeviceTypeTune1 = 3,
        DeviceTypePlay1 = 4,
        DeviceTypeAudio = 5,
        DeviceTypeTune2 = 6,
        DeviceTypeTune3 = 7,
        DeviceTypePlay2 = 8,
        DeviceTypeRec3 = 9,
        DeviceTypeTune4 = 10,
        DeviceTypePlay3 = 11,
        DeviceTypeRsvd1 = 12,
        DeviceTypeRsvd2 = 13,
        DeviceTypeSpec = 14,
        DeviceTypeBroadcast = 15,
    }

    /// <summary>
    /// Enumerates the CEC message senders
    /// </summary>
    [ComVisible(true)]
    public enum CecMessageSendFrom
    {
        Source = 0,
        ArcTx = 1,
        Sink = 2,
        ArcRx = 3,
    }

    /// <summary>
    /// Enumerates the CEC message send types
    /// </summary>
    [ComVisible(true)]
    public enum CecMessageSendType
    {
        /// <summary>
        /// Ping is 0 here but 6 in CecCommandTypeEnum.
        /// </summary>
        Ping = 0,
        Custom = 1,
    }

    /// <summary>
    /// Enumerates the CEC send results
    /// </summary>
    [ComVisible(true)]
    public enum CecSendResult
    {
        /// <summary>
        /// Ack is 0, so an uninitialised result reads as Ack, not Unknown.
        /// </summary>
        Ack = 0,
        CecOff = 1,
        BadReq = 2,
        NoLineAccess = 3,
        ArbitrationError = 4,
        TimingBitError = 5,
        Nak = 6,
        DataByteNak = 7,
        SendError = 8,
        Timeout = 9,
        Unknown = 10,
    }

    /// <summary>
    /// Enumerates the eARC audio formats
    /// </summary>
    [ComVisible(true)]
    public enum EArcAudioFormat
    {
        /// <summary>
        /// LPCM2 is 0 and LPCM8 is 1; the digits are not the values.
        /// </summary>
        LPCM2 = 0,
        LPCM8 = 1,
    }

    /// <summary>
    /// Enumerates the EDID read status
    /// </summary>
    [ComVisible(true)]
    public enum EdidStatus
    {
        /// <summary>
        /// Unknown is 0, so a zeroed status means the EDID has not been read.
        /// </summary>
        Unknown,
        Read,
        ReceiverNotConnected,
        DdcError,
    }

    /// <summary>
    /// Enumerates the device monitor and generator interface types
    /// </summary>
    [ComVisible(true)]
    public enum InputConnectorType
    {
        /// <summary>
        /// Values are explicit, so append new connectors after 31.
        /// </summary>
        AnalogUnbalanced = 0,
        AnalogBalanced = 1,
        Analog = 2,
        DigitalUnbalanced = 3,
        DigitalBalanced = 4,
        DigitalOptical = 5,
        DigitalHdmi = 6,
        DigitalHdmi2 = 7,
        HdmiArc = 8,
        Hdmi2EArc = 9,
        Hdmi2Arc = 10,
        Bluetooth = 11,
        BluetoothLe = 12,
        DigitalSerial = 13,
        PSIO = 14,
        PDM = 15,
        PDM16 = 16,
        ASIO = 17,
        TransducerInterface = 18,
        Microphone = 19,
        BatteryVoltage = 20,
        BatteryCurrent = 21,
        SpeakerVoltage = 22,
        TelecoilCurrent = 23,
        MicBiasVoltage = 24,
        AnalogFile = 25,
        DigitalFile = 26,
        MicInput = 27,
        ImpedanceMonitor = 28,
        CurrentMonitor = 29,
        /// <summary>
        /// None is 30, not 0. The default value of this type is AnalogUnbalanced.
        /// </summary>
        None = 30,
        WindowsAudio = 31,
    }

    /// <summary>
    /// Enumerates the channel status validity states
    /// </summary>
    [ComVisible(true)]
    public enum ChannelStatusValidity
    {
        Valid,
        Invalid,
    }

    /// <summary>
    /// Enumerates the serial clock pin directions
    /// </summary>
    [ComVisible(true)]
    public enum ClockDirection
    {
        In,
        Out,
    }

    /// <summary>
    /// Enumerates the diagnostics generator signal generation behaviors
    /// </summary>
    [ComVisible(true)]
    public enum DiagnosticsGeneratorType
    {
        /// <summary>
        /// Values are positional from 0 to 9. Reordering changes the integers seen by COM clients.
        /// </summary>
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
    /// Enumerates the referenced DSP Reference Type
    /// </summary>
    [ComVisible(true)]
    public enum DbReferenceType
    {
        dBrA,
        dBrB,
        dBSpl1,
        dBSpl2
    }

    /// <summary>
    /// Enumerates the EQ types for the filter
    /// </summary>
    [ComVisible(true)]
    public enum EQType
    {
        None,
        Relative,
        Absolute,
    }

    /// <summary>
    /// Enumerates the Custom Processing Property Types
    /// </summary>
    [ComVisible(true)]
    public enum CustomProcessingPropertyType
    {
        String,
        Int,
        Double,
        Bool,
        Enum,
    }

    /// <summary>
    /// Enumerates the Custom Processing Source Data Types
    /// </summary>
    [ComVisible(true)]
    public enum CustomProcessingSourceDataType
    {
        Meter,
        Xy,
    }

    /// <summary>
    /// Enumerates the hardware product models
    /// </summary>
    [ComVisible(true)]
    public enum HwModel
    {
        /// <summary>
        /// Values are explicit and not in model-number order, so never compute one model from
        /// another.
        /// </summary>
        TelviRix585 = 0,
        TelviRix586 = 1,
        TelviRix525 = 2,
        TelviRix526 = 3,
        TelviRix515 = 4,
        TelviRix582 = 5,
        TelviRix511 = 6,
        TelviRix555 = 7,
        TelviRix500Flex = 8,
        TelviRix517 = 9,
        TelviRix516 = 10,
        /// <summary>
        /// 255 leaves 11 to 254 free for new models.
        /// </summary>
        Unrecognized = 255 // Model not detected during probe
    }

    /// <summary>
    /// Enumerates the immutable channel indices
    /// </summary>
    [ComVisible(true)]
    public enum InputChannelIndex
    {
        /// <summary>
        /// Ch1 is 0, so the channel number is value + 1.
        /// </summary>
        Ch1 = 0,
        Ch2 = 1,
        Ch3 = 2,
        Ch4 = 3,
        Ch5 = 4,
        Ch6 = 5,
        Ch7 = 6,
        Ch8 = 7,
        Ch9 = 8,
        Ch10 = 9,
        Ch11 = 10,
        Ch12 = 11,
        Ch13 = 12,
        Ch14 = 13,
        Ch15 = 14,
        Ch16 = 15,
    }

    /// <summary>
    /// Enumerates the available bandwidths to constrain the audio input
    /// </summary>
    [ComVisible(true)]
    public enum InputBandwidthType
    {
        /// <summary>
        /// Values are indexes, not hertz: Bw1M is 5.
        /// </summary>
        Bw20k = 0,
        Bw40k = 1,
        Bw80k = 2,
        Bw250k = 3,
        Bw500k = 4,
        Bw1M = 5,
    }

    /// <summary>
    /// Enumerates the supported impedance configurations
    /// </summary>
    [ComVisible(true)]
    public enum ImpedanceConfiguration
    {
        Internal,
        External2Ch,
        External1Ch,
    }

    /// <summary>
    /// Enumerates the chirp crosstalk measurement types
    /// </summary>
    [ComVisible(true)]
    public enum ChirpCrosstalkType
    {
        None,
        HighSpeed,
        HighAccuracyOneChannelDriven,
        HighAccuracyOneChannelUndriven,
    }

    /// <summary>
    /// Enumerates the current sense points
    /// </summary>
    [ComVisible(true)]
    public enum CurrentSense
    {
        AmplifierOutput1,
        AmplifierOutput2,
    }

    /// <summary>
    /// Enumerates the graph cursor shapes
    /// </summary>
    [ComVisible(true)]
    public enum CursorShape
    {
        Circle,
        Square,
        Diamond,
        X,
        Plus,
        Asterisk,
    }

    /// <summary>
    /// Enumerates the curve fit range types
    /// </summary>
    [ComVisible(true)]
    public enum CurveFitRangeType
    {
        Auto,
        Custom,
    }

    /// <summary>
    /// Enumerates the DARS input terminations
    /// </summary>
    [ComVisible(true)]
    public enum DarsInputTermination
    {
        TermHigh,
        Term110,
    }

    /// <summary>
    /// Enumerates the data distribution types
    /// </summary>
    [ComVisible(true)]
    public enum DataDistributionType
    {
        StdDev,
        NinetyFivePercentConfidenceInterval,
    }

    /// <summary>
    /// Enumerates the data note types
    /// </summary>
    [ComVisible(true)]
    public enum DataNoteType
    {
        None,
        Prompt,
        Custom,
    }

    /// <summary>
    /// Enumerates the DCX DC voltage channels
    /// </summary>
    [ComVisible(true)]
    public enum DcxDcvChannel
    {
        Dcv1,
        Dcv2,
    }

    /// <summary>
    /// Enumerates the DCX multimeter modes
    /// </summary>
    [ComVisible(true)]
    public enum DcxDmmMode
    {
        None,
        Ohms,
        Volts,
    }

    /// <summary>
    /// Enumerates the DCX multimeter reading rates
    /// </summary>
    [ComVisible(true)]
    public enum DcxDmmRate
    {
        Slow,
        Fast,
    }

    /// <summary>
    /// Enumerates the DCX resistance ranges
    /// </summary>
    [ComVisible(true)]
    public enum DcxOhmRange
    {
        /// <summary>
        /// Auto is 0. Ranges then descend from Ohm2M at 1 to Ohm200 at 5.
        /// </summary>
        Auto,
        Ohm2M,
        Ohm200K,
        Ohm20K,
        Ohm2K,
        Ohm200,
    }

    /// <summary>
    /// Enumerates the DCX digital ports
    /// </summary>
    [ComVisible(true)]
    public enum DcxPort
    {
        PortA,
        PortB,
        PortC,
        PortD,
    }

    /// <summary>
    /// Enumerates the DCX sweep parameters
    /// </summary>
    [ComVisible(true)]
    public enum DcxSweepParameter
    {
        Dcv1,
        Dcv2,
        AllPorts,
    }

    /// <summary>
    /// Enumerates the DCX voltage ranges
    /// </summary>
    [ComVisible(true)]
    public enum DcxVoltRange
    {
        /// <summary>
        /// Auto is 0. Ranges then descend from Volt500 at 1 to Volt200m at 5.
        /// </summary>
        Auto,
        Volt500,
        Volt200,
        Volt20,
        Volt2,
        Volt200m,
    }

    /// <summary>
    /// Enumerates the detector types
    /// </summary>
    [ComVisible(true)]
    public enum DetectorType
    {
        Rms,
        Peak,
    }

    /// <summary>
    /// Enumerates the discrete harmonics that can be selected
    /// </summary>
    [Flags]
    [ComVisible(true)]
    public enum DiscreteHarmonicIndex
    {
        /// <summary>
        /// Flags enum: Hn is 1 &lt;&lt; (n - 2). For example, H3 | H4 = 2 | 4 = 6, and all
        /// harmonics together give 511.
        /// </summary>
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
    }

    /// <summary>
    /// Enumerates the distortion harmonic indices
    /// </summary>
    [ComVisible(true)]
    public enum DistortionHarmonicIndex
    {
        /// <summary>
        /// Plain indexes, not flags. Do not mix them with DiscreteHarmonicIndex.
        /// </summary>
        Fundamental,
        H2,
        H3,
        Total,
    }

    /// <summary>
    /// Enumerates the distortion product selections
    /// </summary>
    [ComVisible(true)]
    public enum DistortionProductSelection
    {
        SingleHarmonic,
        SumOfHarmonics,
    }

    /// <summary>
    /// Enumerates the distortion ratio calculation methods
    /// </summary>
    [ComVisible(true)]
    public enum DistortionRatioCalculation
    {
        IEC,
        IEEE,
    }

    /// <summary>
    /// Enumerates the EQ step sources
    /// </summary>
    [ComVisible(true)]
    public enum EqStepSelection
    {
        FromProject,
        FromFile,
    }

    /// <summary>
    /// Enumerates the FFT lengths
    /// </summary>
    [ComVisible(true)]
    public enum FFTLength
    {
        /// <summary>
        /// Values are indexes, not lengths: FFT_4096 is 4 and Custom is 21. No formula maps an
        /// index to a length.
        /// </summary>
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
    }

    /// <summary>
    /// Enumerates the failure conditions
    /// </summary>
    [ComVisible(true)]
    public enum FailureConditionType
    {
        LeftOrRight,
        LeftAndRight,
    }

    /// <summary>
    /// Enumerates the fast frequency response sweep types
    /// </summary>
    [ComVisible(true)]
    public enum FastFrequencyResponseSweepType
    {
        LogChirp,
        FastSweep,
    }

    /// <summary>
    /// Enumerates the file access modes
    /// </summary>
    [ComVisible(true)]
    public enum FileAccess
    {
        /// <summary>
        /// No member is 0, so the default value of this type matches neither mode.
        /// </summary>
        ReadOnly = 2,
        ReadWrite = 4,
    }

    /// <summary>
    /// Enumerates the file analysis sample rate modes
    /// </summary>
    [ComVisible(true)]
    public enum FileAnalysisSampleRateMode
    {
        UseRatesFromFiles,
        UseRateFromFirstFile,
        UseFixedRate,
    }

    /// <summary>
    /// Enumerates the file audio types
    /// </summary>
    [ComVisible(true)]
    public enum FileAudioType
    {
        LinearPcmMono,
        LinearPcm,
        LinearPcmMulti,
    }

    /// <summary>
    /// Enumerates the filter inquiry types
    /// </summary>
    [ComVisible(true)]
    public enum FilterInquiry
    {
        /// <summary>
        /// None is 2, not 0. The default value of this type is Class.
        /// </summary>
        Class,
        Address,
        None,
    }

    /// <summary>
    /// Enumerates the filter tuning sources
    /// </summary>
    [ComVisible(true)]
    public enum FilterTuningType
    {
        GeneratorFrequency,
        JitterGeneratorFrequency,
        MeasuredFrequency,
        FixedFrequency,
    }

    /// <summary>
    /// Enumerates the FRF phase modes
    /// </summary>
    [ComVisible(true)]
    public enum FrfPhaseMode
    {
        RelativeToReference,
        RelativeToReferenceWrapped,
    }

    /// <summary>
    /// Enumerates the graph image export types
    /// </summary>
    [ComVisible(true)]
    public enum GraphImageType
    {
        /// <summary>
        /// Values start at 1, so the default value 0 matches no format.
        /// </summary>
        BMP = 1,
        JPG = 2,
        EMF = 3,
        PNG = 4,
        PDF = 5,
    }

    /// <summary>
    /// Enumerates the graph range types
    /// </summary>
    [ComVisible(true)]
    public enum GraphRangeType
    {
        Autoscale,
        Fixed,
        Scrolling,
    }

    /// <summary>
    /// Enumerates the graph graticule styles
    /// </summary>
    [ComVisible(true)]
    public enum Graticule
    {
        None,
        Normal,
        Full,
    }

    /// <summary>
    /// Enumerates the headphone amplifier outputs
    /// </summary>
    [ComVisible(true)]
    public enum HeadphoneAmplifierOutput
    {
        /// <summary>
        /// Both is 2, not Left | Right, which would give 1.
        /// </summary>
        Left,
        Right,
        Both,
    }

    /// <summary>
    /// Enumerates the headphone amplifier fault states
    /// </summary>
    [ComVisible(true)]
    public enum HeadphoneFaultStatus
    {
        /// <summary>
        /// Okay is 0, so a zeroed status reads as no fault.
        /// </summary>
        Okay,
        HeadPhoneProtect,
        HeadphoneOvl,
        HeadphoneRightTemp,
        HeadphoneLeftTemp,
        HeadphoneBothTemp,
    }

    /// <summary>
    /// Enumerates the highpass filter modes
    /// </summary>
    [ComVisible(true)]
    public enum HighpassFilterMode
    {
        DC,
        AC,
        Butterworth,
        Elliptic,
        JitterAes3,
    }

    /// <summary>
    /// Enumerates the impedance measurement types
    /// </summary>
    [ComVisible(true)]
    public enum ImpedanceMeasurementType
    {
        VdrvrOnly,
        VdrvrAndVsense,
        VsenseOnly,
    }

    /// <summary>
    /// Enumerates the limit types to import
    /// </summary>
    [ComVisible(true)]
    public enum ImportLimitType
    {
        /// <summary>
        /// Both is 2, not Upper | Lower, which would give 1.
        /// </summary>
        Upper,
        Lower,
        Both,
    }
}
