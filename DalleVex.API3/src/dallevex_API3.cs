using System;
using System.Text;
using System.Runtime.InteropServices;

namespace DalleVex.API3
{
    // Most enums of this namespace repeat a DalleVex.API enum of the same name, member for member
    // and with the same values, so that COM clients see them in this type library. The wrappers
    // cast between the two where a value crosses to or from the DalleVex.API object; the cast keeps
    // the member's name because the values agree.

    /// <summary>
    /// Enumerates HDMI video resolutions
    /// </summary>
    [ComVisible(true)]
    public enum HdmiVideoResolution
    {
        /// <summary>
        /// Values start at 0 here, but the same resolution is one higher in
        /// HdmiInputVideoResolution, where None takes 0. For example, 1920x1080 is 3 here and 4
        /// there, so convert between the two by adding or subtracting one, never by casting.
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
        /// Values are positional codes, not pixel counts or rates. Mode1920x1080p_24Hz is 13, so
        /// adding a mode anywhere but the end renumbers every later mode for COM clients that store
        /// the integer.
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
        /// The hex suffix of each name is its value: Speaker1F is 0x1F = 31 and SpeakerA0 is 0xA0 =
        /// 160. Members cover every byte value from 0 to 255, so a byte cast to this type always
        /// matches a named member.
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
        /// <summary>
        /// 255 is the largest value a single byte can hold, so this enum must not grow past
        /// SpeakerFF if callers carry it in a byte.
        /// </summary>
        SpeakerFF = 255,
    }

    /// <summary>
    /// Enumerates HDMI audio formats
    /// </summary>
    [ComVisible(true)]
    public enum HdmiAudioFormat
    {
        /// <summary>
        /// Only 0 and 1 are defined, so any other integer passed in from COM is an unnamed value.
        /// </summary>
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
        /// The value is an index, not a bit count: ColorDepth_12Bit is 2, not 12.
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
        /// Values are indexes, not rates: Rate_60 is 4. HdmiInputFrameRate shifts these by one
        /// because None takes 0 there.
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
    /// Enumerates the CEC command types
    /// </summary>
    [ComVisible(true)]
    public enum CecCommandTypeEnum
    {
        /// <summary>
        /// The hex in each name is not the member's value: InitiateARC_0xC0 is 0 and
        /// TerminateARC_0xC5 is 5. Code that needs the byte in the name must map it explicitly
        /// rather than cast the enum.
        /// </summary>
        InitiateARC_0xC0 = 0,
        ReportARCInitiated_0xC1 = 1,
        ReportARCTerminated_0xC2 = 2,
        RequestARCInitiation_0xC3 = 3,
        RequestARCTermination_0xC4 = 4,
        TerminateARC_0xC5 = 5,
        /// <summary>
        /// Ping has no hex suffix and follows the ARC members as 6. New ARC members added before it
        /// would change its value.
        /// </summary>
        Ping = 6,
    }

    /// <summary>
    /// Enumerates the CEC device types
    /// </summary>
    [ComVisible(true)]
    public enum CecDeviceType
    {
        /// <summary>
        /// Values run 0 through 15, so every member fits in four bits. DeviceTypeBroadcast is 15,
        /// the top of that range.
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
        /// <summary>
        /// The Arc members are interleaved with Source and Sink, so sender roles are not grouped by
        /// value. ArcTx is 1 and Sink is 2.
        /// </summary>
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
        /// CecMessageSendType.Ping is 0 while CecCommandTypeEnum.Ping is 6, so the two enums cannot
        /// be cast to each other.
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
        /// Ack is 0, the default value of this type. An uninitialised result therefore reads as
        /// Ack, not as Unknown, which is 10.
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
        /// The 2 and 8 in the names are not the values: LPCM2 is 0 and LPCM8 is 1.
        /// </summary>
        LPCM2 = 0,
        LPCM8 = 1,
    }

    #region TelviRix5 Digital I/O

    /// <summary>
    /// Enumerates the device monitor and generator interface types
    /// </summary>
    [ComVisible(true)]
    public enum InputConnectorType
    {
        /// <summary>
        /// Values are explicit, so new connectors can only be appended after 31 without renumbering
        /// existing ones.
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
        /// None is 30, not 0. The default value of this type is AnalogUnbalanced, so a zeroed field
        /// does not mean no connector.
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
        /// <summary>
        /// Valid is 0 and therefore the default value of this type.
        /// </summary>
        Valid,
        Invalid,
    }

    /// <summary>
    /// Enumerates the serial clock pin directions
    /// </summary>
    [ComVisible(true)]
    public enum ClockDirection
    {
        /// <summary>
        /// In is 0 and therefore the default direction.
        /// </summary>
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
        /// Values are implicit and run 0 to 9 in declaration order. Reordering members changes the
        /// integers seen by COM clients.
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
    /// Enumerates the digital error generator generation behaviors: the bit field types available
    /// for digital error generation
    /// </summary>
    [ComVisible(true)]
    public enum DigitalErrorGeneratorType
    {
        /// <summary>
        /// BittestRandom and File are 0 and 1 here, but 7 and 9 in DiagnosticsGeneratorType, so the
        /// two enums cannot be cast to each other.
        /// </summary>
        BittestRandom,
        File,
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
        /// The order differs from FrameClockPulseWidth: the 50% option is 0 here but 2 there, so
        /// values cannot be copied between the two.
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
        /// <summary>
        /// NoShift is 0 and therefore the default value of this type.
        /// </summary>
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
        /// <summary>
        /// RisingEdge is 0 and therefore the default edge.
        /// </summary>
        RisingEdge,     // a.k.a. "Rising Edge"
        FallingEdge,    // a.k.a. "Falling Edge"
    }

    #endregion // TelviRix5 Digital I/O

    /// <summary>
    /// Enumerates the device monitor and generator bit depth
    /// </summary>
    [ComVisible(true)]
    public enum GenerateBitDepthType
    {
        /// <summary>
        /// The value is an index, not a bit count: BitDepth24 is 2. Multiply by 8 and add 8 to get
        /// bits, for example (2 * 8) + 8 = 24.
        /// </summary>
        BitDepth8,
        BitDepth16,
        BitDepth24,
        BitDepth32,
    }

    /// <summary>
    /// Enumerates the HDMI output EDID types
    /// </summary>
    [ComVisible(true)]
    public enum HdmiSinkEdidType
    {
        /// <summary>
        /// Default is 0, so a zeroed field selects the Default EDID.
        /// </summary>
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
        /// <summary>
        /// Layout0 is 0 and Layout1 is 1, so the member name and its value agree.
        /// </summary>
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
        /// None takes 0, so each rate is one higher than in HdmiFrameRate. Rate_24 is 1 here and 0
        /// there.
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
        /// None takes 0, so each resolution is one higher than in HdmiVideoResolution. 7680x4320 is
        /// 7 here and 6 there.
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
        /// <summary>
        /// Ready is 0 and therefore the default state.
        /// </summary>
        Ready,
        Authenticating,
    }

    /// <summary>
    /// Enumerates the referenced DSP Reference Type
    /// </summary>
    [ComVisible(true)]
    public enum DbReferenceType
    {
        /// <summary>
        /// Values are positional: dBrA 0, dBrB 1, dBSpl1 2, dBSpl2 3.
        /// </summary>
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
        /// <summary>
        /// None is 0, so a zeroed field means no EQ.
        /// </summary>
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
        /// <summary>
        /// Values are positional, String 0 to Enum 4. Clients that switch on the integer depend on
        /// this order.
        /// </summary>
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
        /// <summary>
        /// Meter is 0 and Xy is 1.
        /// </summary>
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
        /// Values are explicit and not in model-number order; for example TelviRix555 is 7 and TelviRix517 is
        /// 9. Never derive one model from another by arithmetic.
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
        /// 255 leaves 11 to 254 unused, so new models can take the next free value without touching
        /// Unrecognized.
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
        /// Ch1 is 0, so the channel number is value + 1. Ch16 is 15, the highest index.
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
        /// <summary>
        /// PromptUserForInput is 0 and therefore the default action.
        /// </summary>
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
        /// <summary>
        /// Values are positional: d2 0, d3 1, d23 2, d25 3.
        /// </summary>
        d2, d3, d23, d25
    }

    /// <summary>
    /// Enumerates the IMD type of analysis
    /// </summary>
    [ComVisible(true)]
    public enum ImdAnalysisType
    {
        /// <summary>
        /// Dim is 3. ImdGeneratorSignalType uses different numbers for the same families, so do not
        /// cast between them.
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
        /// <summary>
        /// Frequency1 is 0 and Frequency2 is 1.
        /// </summary>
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
        /// <summary>
        /// PRS is 0 and therefore the default stimulus.
        /// </summary>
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
        /// Values are indexes, not lengths: L128 is 3. The length doubles with each step, so L16
        /// becomes 16 &lt;&lt; value, for example 16 &lt;&lt; 3 = 128.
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
        /// <summary>
        /// Imd is 0 and File is 1.
        /// </summary>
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
        /// Same waveform names as in ImdGeneratorSignalType, but offset by 5: DIM_B is 2 here and 7
        /// there.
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
        /// <summary>
        /// U1U9 is 0 and therefore the default mode.
        /// </summary>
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
        /// Constant takes 0, so Ch1 is 1 here but 0 in InputChannelIndex. The channel number equals
        /// the value.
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
        /// None is -1 so that Ch1 is 0 and matches InputChannelIndex. Ch16 is 15.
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
    /// Enumerates the frequency sweep signal types
    /// </summary>
    [ComVisible(true)]
    public enum FrequencySweepSignalType
    {
        /// <summary>
        /// Values are positional: Unknown is 26 and UserDefined is 27. Insert new sweeps before
        /// Unknown only if clients do not store the integers.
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
    /// Enumerates the input frequency scaling types
    /// </summary>
    [ComVisible(true)]
    public enum InputFrequencyScalingType
    {
        /// <summary>
        /// InputRate is 0 and therefore the default scaling.
        /// </summary>
        InputRate,
        OutputSampleRate,
        FixedRate,
    }

    /// <summary>
    /// Enumerates the chirp crosstalk measurement types
    /// </summary>
    [ComVisible(true)]
    public enum ChirpCrosstalkType
    {
        /// <summary>
        /// None is 0, so a zeroed field means no crosstalk measurement.
        /// </summary>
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
        /// <summary>
        /// AmplifierOutput1 is 0, so the output number is value + 1.
        /// </summary>
        AmplifierOutput1,
        AmplifierOutput2,
    }

    /// <summary>
    /// Enumerates the graph cursor shapes
    /// </summary>
    [ComVisible(true)]
    public enum CursorShape
    {
        /// <summary>
        /// Circle is 0 and therefore the default shape.
        /// </summary>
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
        /// <summary>
        /// Auto is 0 and therefore the default range.
        /// </summary>
        Auto,
        Custom,
    }

    /// <summary>
    /// Enumerates the DARS input terminations
    /// </summary>
    [ComVisible(true)]
    public enum DarsInputTermination
    {
        /// <summary>
        /// TermHigh is 0 and therefore the default termination.
        /// </summary>
        TermHigh,
        Term110,
    }

    /// <summary>
    /// Enumerates the data distribution types
    /// </summary>
    [ComVisible(true)]
    public enum DataDistributionType
    {
        /// <summary>
        /// StdDev is 0 and therefore the default distribution.
        /// </summary>
        StdDev,
        NinetyFivePercentConfidenceInterval,
    }

    /// <summary>
    /// Enumerates the data note types
    /// </summary>
    [ComVisible(true)]
    public enum DataNoteType
    {
        /// <summary>
        /// None is 0, so a zeroed field means no note.
        /// </summary>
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
        /// <summary>
        /// Dcv1 is 0. DcxSweepParameter also starts with Dcv1 0 and Dcv2 1, so these two values
        /// agree across the enums.
        /// </summary>
        Dcv1,
        Dcv2,
    }

    /// <summary>
    /// Enumerates the DCX multimeter modes
    /// </summary>
    [ComVisible(true)]
    public enum DcxDmmMode
    {
        /// <summary>
        /// None is 0, so a zeroed field means no multimeter mode.
        /// </summary>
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
        /// <summary>
        /// Slow is 0 and therefore the default rate.
        /// </summary>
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
        /// Auto is 0. The fixed ranges follow in descending order, from Ohm2M at 1 down to Ohm200
        /// at 5, so a higher value means a smaller range.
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
        /// <summary>
        /// PortA is 0 through PortD at 3.
        /// </summary>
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
        /// <summary>
        /// AllPorts is 2 and follows the two voltage channels.
        /// </summary>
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
        /// Auto is 0. The fixed ranges descend from Volt500 at 1 to Volt200m at 5, so a higher
        /// value means a smaller range.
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
        /// <summary>
        /// Rms is 0 and therefore the default detector.
        /// </summary>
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
        /// Flags enum: each harmonic Hn is 1 &lt;&lt; (n - 2). Combine with OR; for example H2 | H5
        /// = 1 | 8 = 9, and H2 through H10 together give 511.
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
        /// <summary>
        /// H10 uses bit 8. An eleventh harmonic would take 512 = 1 &lt;&lt; 9.
        /// </summary>
        H10 = 256,
    }

    /// <summary>
    /// Enumerates the distortion harmonic indices
    /// </summary>
    [ComVisible(true)]
    public enum DistortionHarmonicIndex
    {
        /// <summary>
        /// These are plain indexes, not flags: Fundamental 0, H2 1, H3 2, Total 3. Do not mix them
        /// with DiscreteHarmonicIndex.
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
        /// <summary>
        /// SingleHarmonic is 0 and therefore the default selection.
        /// </summary>
        SingleHarmonic,
        SumOfHarmonics,
    }

    /// <summary>
    /// Enumerates the distortion ratio calculation methods
    /// </summary>
    [ComVisible(true)]
    public enum DistortionRatioCalculation
    {
        /// <summary>
        /// IEC is 0 and therefore the default method.
        /// </summary>
        IEC,
        IEEE,
    }

    /// <summary>
    /// Enumerates the EQ step sources
    /// </summary>
    [ComVisible(true)]
    public enum EqStepSelection
    {
        /// <summary>
        /// FromProject is 0 and therefore the default source.
        /// </summary>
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
        /// Values are indexes, not lengths: FFT_4096 is 4 and Custom is 21. The list mixes powers
        /// of two with other sizes, so no formula maps an index to a length.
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
        /// <summary>
        /// LeftOrRight is 0 and therefore the default condition.
        /// </summary>
        LeftOrRight,
        LeftAndRight,
    }

    /// <summary>
    /// Enumerates the fast frequency response sweep types
    /// </summary>
    [ComVisible(true)]
    public enum FastFrequencyResponseSweepType
    {
        /// <summary>
        /// LogChirp is 0 and therefore the default sweep.
        /// </summary>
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
        /// No member is 0. The default value of this type therefore matches neither ReadOnly nor
        /// ReadWrite.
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
        /// <summary>
        /// UseRatesFromFiles is 0 and therefore the default mode.
        /// </summary>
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
        /// <summary>
        /// LinearPcmMono is 0 and therefore the default type.
        /// </summary>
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
        /// <summary>
        /// GeneratorFrequency is 0 and therefore the default tuning source.
        /// </summary>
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
        /// <summary>
        /// RelativeToReference is 0 and therefore the default mode.
        /// </summary>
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
        /// Values start at 1, so the default value 0 matches no format. Always set this type
        /// explicitly.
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
        /// <summary>
        /// Autoscale is 0 and therefore the default range.
        /// </summary>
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
        /// <summary>
        /// None is 0, so a zeroed field draws no graticule.
        /// </summary>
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
        /// Both is 2 and is not Left | Right, which would give 1. Do not treat this enum as flags.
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
        /// <summary>
        /// DC is 0 and therefore the default mode.
        /// </summary>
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
        /// <summary>
        /// VdrvrOnly is 0 and therefore the default type.
        /// </summary>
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
        /// Both is 2 and is not Upper | Lower, which would give 1.
        /// </summary>
        Upper,
        Lower,
        Both,
    }

    /// <summary>
    /// Enumerates the diagnostics playback interface generator signals
    /// </summary>
    [ComVisible(true)]
    public enum TestBoxDiagnosticsGeneratorMode
    {
        /// <summary>
        /// Off is 0, so a zeroed field leaves the generator off.
        /// </summary>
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
        /// Values are positional from Sine at 0 to Subwoofer at 33. The names are used as they
        /// stand, and inserting a member renumbers every later one.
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
        /// <summary>
        /// InternalLock is 0 and therefore the default lock mode.
        /// </summary>
        InternalLock,
        ExternalLock,
    }

    /// <summary>
    /// Enumerates the DTS Transmit Rate Options
    /// </summary>
    [ComVisible(true)]
    public enum DtsTransmitRate
    {
        /// <summary>
        /// Auto is 0 and therefore the default rate.
        /// </summary>
        Auto,
        FourX,
    }

    /// <summary>
    /// Enumerates the DTS XPack Mode Options
    /// </summary>
    [ComVisible(true)]
    public enum DtsXPackMode
    {
        /// <summary>
        /// FourX_24Mbps is 0 and therefore the default mode.
        /// </summary>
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
        /// LCeq at 1 and Lceq at 2 differ only in letter case. Callers that match names
        /// case-insensitively cannot tell them apart, so select by value.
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
    /// Values are positional from KeyLock at 0 to HallSensor at 28. Append new keys at the end to
    /// keep existing integers stable.
    /// </summary>
    [ComVisible(true)]
    public enum KeyType
    {
        KeyLock,
        Powerkey,
        Vol1Up,
        Vol1Down,
        Vol2Up,
        Vol2Down,
        FNKey,
        mV_Voltage,
        BT_Voltage,
        BT_Current,
        SPK_Voltage,
        Vty_Current,
        HAC0,
        SAR_Sender1,
        SAR_Sender2,
        USBPlug,
        LED0,
        LED1,
        LED2,
        LED3,
        BeepSound,
        UartRX,
        UartTx,
        USBDet,
        Relay1,
        Relay2,
        DriverSupply,
        Charge,
        HallSensor,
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
    /// Enumerates the supported modulation schemes
    /// </summary>
    [ComVisible(true)]
    public enum CarrierTestFrequencyMode
    {
        /// <summary>
        /// Frequency is 0 and therefore the default mode.
        /// </summary>
        Frequency,
        DualFrequency,
        Symbol,
        DualSymbol,
    }

    /// <summary>
    /// Enumerates the supported modulation schemes
    /// </summary>
    [ComVisible(true)]
    public enum CarrierTestModulationMode
    {
        /// <summary>
        /// Off is 0, so a zeroed field means no modulation.
        /// </summary>
        Off,
        LfsrRandomData,
        PRBS,
        SRD,
        FixedData,
    }

    /// <summary>
    /// Enumerates the supported slice levels
    /// </summary>
    [ComVisible(true)]
    public enum CarrierTestSliceLevelType
    {
        /// <summary>
        /// Positive is 0 and therefore the default slice level.
        /// </summary>
        Positive,
        Bipolar,
        CrossCorrelation,
        MeanVoltage,
        MidLevel,
    }

    /// <summary>
    /// Enumerates the possible Beacon Tone Stimulus configurations
    /// </summary>
    [ComVisible(true)]
    public enum BeaconConfiguration
    {
        /// <summary>
        /// Values are positional from BeaconTone1 at 0 to DualToneModulated at 5.
        /// </summary>
        BeaconTone1,
        BeaconTone1Band,
        BeaconTone2,
        BeaconTone2Band,
        DualToneDirect,
        DualToneModulated
    }

    /// <summary>
    /// Enumerates the possible Beacon Tone stimulus generation options
    /// </summary>
    [ComVisible(true)]
    public enum BeaconStimulusGenType
    {
        /// <summary>
        /// BeaconOptions is 0 and therefore the default generation type.
        /// </summary>
        BeaconOptions,
        CAI,
        UserDL
    }

    /// <summary>
    /// Beacon Tone Stimulus Options Checker
    /// </summary>
    [ComVisible(true)]
    public enum BeaconStimulusOptions
    {
        /// <summary>
        /// Values are positional: slot n Low is 2 * (n - 1) and High is that plus 1. For example,
        /// Slot3High = 2 * 2 + 1 = 5.
        /// </summary>
        Slot1Low,
        Slot1High,
        Slot2Low,
        Slot2High,
        Slot3Low,
        Slot3High
    }

    /// <summary>
    /// Enumerates the possible PNAD deviation AFR generation options
    /// </summary>
    [ComVisible(true)]
    public enum BeaconPnadDeviationAfrFreq
    {
        /// <summary>
        /// Off is 0. The rate names are not values: Hz541 is 6.
        /// </summary>
        Off,
        Hz25,
        Hz31_25,
        Hz100,
        Hz200,
        Hz300,
        Hz541
    }

    /// <summary>
    /// Enumerates the possible PNAD deviation AFR Signals
    /// </summary>
    [ComVisible(true)]
    public enum BeaconPnadDeviationAfrSignal
    {
        /// <summary>
        /// Sine is 0 and therefore the default signal.
        /// </summary>
        Sine,
        Squ,
        Ramp,
        Half
    }

    /// <summary>
    /// Enumerates the possible Beacon A/B PRS Channels
    /// </summary>
    [ComVisible(true)]
    public enum BeaconPrsChan
    {
        /// <summary>
        /// A is 0 and B is 1.
        /// </summary>
        A,
        B
    }

    /// <summary>
    /// Enumerates the possible Beacon Stimulus Output
    /// </summary>
    [ComVisible(true)]
    public enum BeaconStimulusOutputPath
    {
        /// <summary>
        /// None is 0, so a zeroed field routes no output.
        /// </summary>
        None,
        Analog,
        RFCarrier
    }

    /// <summary>
    /// Enumerates the different symbol rates for DAB
    /// </summary>
    [ComVisible(true)]
    public enum BeaconDabSymRate
    {
        /// <summary>
        /// kHz10 is 0 and kHz20 is 1.
        /// </summary>
        kHz10,
        kHz20
    }

    /// <summary>
    /// Enumerates the beacon filter types
    /// </summary>
    [ComVisible(true)]
    public enum BeaconFilterType
    {
        /// <summary>
        /// Off is 0 and Custom is 8. The trailing comments describe each filter's response.
        /// </summary>
        Off,
        Standard50Hz,     //50Hz Highpass
        Cci50Hz,          //50Hz Highpass with CCI Weighting
        Standard400Hz,    //400Hz Highpass
        Cci400Hz,         //400Hz Highpass with CCI Weighting
        Standard20kHz,    //20kHz Lowpass
        TraceGeo02_10Hz,  //0.2 Hz Highpass with CCIR/ARM/Encoder LR path weighting
        TraceGeo01_100Hz, //0.1 Hz Highpass with 1 microsecond -> 100 Hz Lowpass with CCIR/ARM/Encoder LR path weighting
        Custom,
    }

    /// <summary>
    /// Off is 0 and TraceGeo100Hz is 14. These values do not line up with BeaconFilterType;
    /// Standard50Hz is 2 here and 1 there.
    /// </summary>
    [ComVisible(true)]
    public enum BeaconInputBandwidthFilterType
    {
        Off,
        Custom25Hz, //25kHz are LPF while the rest are BPFs
        Standard50Hz,  //50Hz Highpass
        Standard100Hz,
        Standard200Hz,
        Standard400Hz,  //400Hz Highpass
        Standard24k,
        Standard40k,
        Standard80k,
        Standard125k,
        Standard250k,
        Standard500k,
        Cci50Hz,          //50Hz Highpass with CCI Weighting
        Cci400Hz,         //400Hz Highpass with CCI Weighting
        TraceGeo100Hz,    //100 Hz Highpass with CCIR pre-emphasis Encoder L+R
    }

    /// <summary>
    /// Enumerates the PQD Tflip algorithm Types
    /// </summary>
    [ComVisible(true)]
    public enum TflipType
    {
        /// <summary>
        /// V5 is 0 and V6 is 1.
        /// </summary>
        V5,
        V6
    }

    /// <summary>
    /// Enumerates the supported impedance configurations
    /// </summary>
    [ComVisible(true)]
    public enum ImpedanceConfiguration
    {
        /// <summary>
        /// Internal is 0 and therefore the default configuration.
        /// </summary>
        Internal,
        External2Ch,
        External1Ch,
    }

    /// <summary>
    /// Values are positional from Unknown at 0. RemoteAudioStatusCount is 15, the number of states
    /// before it; it is meant for sizing or bounds, not as a status. Add new states before it so
    /// the count stays right.
    /// </summary>
    [ComVisible(true)]
    public enum RemoteAudioStatus
    {
        Unknown,
        WaitingForMacAddress,
        IpRequested,
        TelviRixNotFound,
        TelviRixFwNotUpToDate,
        TelviRixNotAvailable,
        TelviRixAvailable,
        TelviRixBooting,
        TelviRixLaunching,
        TelviRixConnecting,
        TelviRixConnected,
        TelviRixReserved,
        TelviRixNotReserved,
        TelviRixFailedLaunch,
        TelviRixLaunched,
        RemoteAudioStatusCount
    }

    /// <summary>
    /// Values are positional. _RAPTOR_SWITCH_BOTH is 3, which equals AP1 | AP2 (1 | 2), but the
    /// enum is not marked Flags.
    /// </summary>
    [ComVisible(true)]
    public enum _RAPTOR_SWITCH
    {
        _RAPTOR_SWITCH_OFF,
        _RAPTOR_SWITCH_AP1,
        _RAPTOR_SWITCH_AP2,
        _RAPTOR_SWITCH_BOTH,
    }

    /// <summary>
    /// Matches the first three values of _RAPTOR_SWITCH, 0 to 2, but has no BOTH member.
    /// </summary>
    [ComVisible(true)]
    public enum _RAPTOR_SWITCH_MPK
    {
        _RAPTOR_SWITCH_MPK_OFF,
        _RAPTOR_SWITCH_MPK_AP1,
        _RAPTOR_SWITCH_MPK_AP2,
    }

    /// <summary>
    /// _RAPTOR_CONTROL_NONE is 0, so a zeroed field selects no control mode.
    /// </summary>
    [ComVisible(true)]
    public enum _RAPTOR_CONTROL_MODE
    {
        _RAPTOR_CONTROL_NONE,
        _RAPTOR_CONTROL_DSP,
        _RAPTOR_CONTROL_MPK,
        _RAPTOR_CONTROL_CTB,
    }

    [ComVisible(true)]
    public enum RemoteAudioCommunicationMode
    {
        /// <summary>
        /// UDP_MDI is 0 and therefore the default mode.
        /// </summary>
        UDP_MDI,
        UDP_Broadcast,
        TCP
    }
}
