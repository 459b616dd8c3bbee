/*
 * Declares the enumerations the EDID model uses for descriptor fields, CEA data block tags and
 * video capability codes. All of them except DataBlockType and ExtendedBlockTag carry
 * ResourceEnumTypeConverter as their type converter. Members stand for raw codes in EDID and CEA
 * fields, so their numeric values matter: VideoCapabilityDataBlock casts two-bit fields straight
 * to these types and back. Several enums assign explicit values, leave gaps, or define alias names
 * that share a value with an earlier member.
 */
using System.ComponentModel;
using DalleVex.Core;

namespace DalleVex.EDID
{
    /// <summary>
    /// Numbered 0 to 3 with 16:10 first, the order of the two aspect ratio bits in an EDID standard
    /// timing. TimingDescriptorPreferredAR and TimingDescriptorCVTAspectRatio order the same ratios
    /// differently, so moving a value between these enums needs a mapping by name, not a cast.
    /// </summary>
    [TypeConverter(typeof(ResourceEnumTypeConverter))]
    public enum TimingDescriptorAspectRatio
    {
        SixteenTen,
        FourThree,
        FiveFour,
        SixteenNine
    }

    /// <summary>
    /// Values are 0, 1, 2 and 4; no member has 3, so a raw 3 cast to this type is an unnamed value.
    /// </summary>
    [TypeConverter(typeof(ResourceEnumTypeConverter))]
    public enum TimingDescriptorVideoTimingSupport
    {
        Default,
        RangeLimitOnly,
        SecondaryGTF,
        CVTSupport = 4,
    }

    [TypeConverter(typeof(ResourceEnumTypeConverter))]
    public enum TimingDescriptorHorizontalPolarity
    {
        Negative,
        Positive
    }

    [TypeConverter(typeof(ResourceEnumTypeConverter))]
    public enum TimingDescriptorVerticalPolarity
    {
        Negative,
        Positive
    }

    /// <summary>
    /// Implicit values 0 to 3 cover every value of a two-bit field; the same holds for
    /// TimingDescriptorSyncSignal below.
    /// </summary>
    [TypeConverter(typeof(ResourceEnumTypeConverter))]
    public enum TimingDescriptorAnalogVideoLevel
    {
        Level0,
        Level1,
        Level2,
        Level3
    }
    [TypeConverter(typeof(ResourceEnumTypeConverter))]
    public enum TimingDescriptorSyncSignal
    {
        AnalogComposite,
        BipolarAnalogComposite,
        DigitalComposite,
        DigitalSeparate
    }

    [TypeConverter(typeof(ResourceEnumTypeConverter))]
    public enum TimingDescriptorAnalogSyncColor
    {
        SyncOnGreen,
        SyncOnRGB
    }
    /// <summary>
    /// Values are the three-bit tag codes of CEA-861 data block headers; 5 and 6 have no member.
    /// </summary>
    public enum DataBlockType
    {
        Reserved = 0,
        Audio = 0x1,
        Video = 0x2,
        VendorSpecific = 0x3,
        SpeakerAllocation = 0x4,
        UseExtendedTag = 0x7,
        // The names the EDID editor uses for the same codes.
        AudioDataBlock = Audio,
        VideoDataBlock = Video,
        VendorSpecificDataBlock = VendorSpecific,
        SpeakerAllocationDataBlock = SpeakerAllocation,
    }

    /// <summary>
    /// The four-bit audio format codes of a CEA short audio descriptor, 1 to 15, with 0 reserved;
    /// every four-bit value has a member.
    /// </summary>
    [TypeConverter(typeof(ResourceEnumTypeConverter))]
    public enum AudioFormat
    {
        Reserved = 0,
        LinearPCM = 0x1,
        AC3 = 0x2,
        MPEG1 = 0x3,
        MP3 = 0x4,
        MPEG2 = 0x5,
        AAC = 0x6,
        DTS = 0x7,
        ATRAC = 0x8,
        OneBitAudio = 0x9,
        DolbyDigitalPlus = 0xA,
        DTS_HD = 0xB,
        MAT = 0xC,
        DST_Audio = 0xD,
        WMAPro = 0xE,
        ReservedForAudioFormat15 = 0xF
    }

    /// <summary>
    /// Tag codes written in the byte after the header when the block type is UseExtendedTag, as
    /// ColorimetryDataBlock (0x05) and VideoCapabilityDataBlock (0x00) do. None, at -1, lies
    /// outside the 0 to 255 range of that byte.
    /// </summary>
    public enum ExtendedBlockTag
    {
        None=-1,
        VideoCapability = 0x0,
        Colorimetry=0x5,
        // The names the EDID editor uses for the same tags.
        VideoCapabilityDataBlock = VideoCapability,
        ColorimetryDataBlock = Colorimetry,
    }

    /// <summary>
    /// Values are 0, 2 and 3: MinMax gets 3 by following MaxOnly, and 1 has no member.
    /// </summary>
    [TypeConverter(typeof(ResourceEnumTypeConverter))]
    public enum TimingDescriptorHRateOffset
    {
        None,
        MaxOnly=2,
        MinMax
    }

    /// <summary>
    /// Numbered the same way as TimingDescriptorHRateOffset, with no member for 1.
    /// </summary>
    [TypeConverter(typeof(ResourceEnumTypeConverter))]
    public enum TimingDescriptorVRateOffset
    {
        None,
        MaxOnly=2,
        MinMax
    }

    [TypeConverter(typeof(ResourceEnumTypeConverter))]
    public enum TimingDescriptorVideoInputType
    {
        Analog,
        Digital
    }
    /// <summary>
    /// Explicit values are declared out of numeric order (0, 2, 4, 3, 5, 6, 7) and no member has 1,
    /// so declaration order and value order differ.
    /// </summary>
    [TypeConverter(typeof(ResourceEnumTypeConverter))]
    public enum TimingDescriptorStereoMode
    {
        NormalDisplay_NoStereo=0,
        FieldSequentialStereo_RightImageDisplay=2,
        FieldSequentialStereo_LeftImageDisplay=4,
        TwoWayInterleavedStereoWithRightImageOnEvenLines=3,
        TwoWayInterleavedStereoWithLeftImageOnEvenLines=5,
        FourWayInterleavedStereo=6,
        SideBySideInterleavedStereo=7
    }

    /// <summary>
    /// Implicit values run 0 to 5 from Undefined, so inserting a member in the middle would shift
    /// the code of every member after it; TimingDescriptorDigitalColorBitDepth (0 to 6) has the
    /// same constraint.
    /// </summary>
    [TypeConverter(typeof(ResourceEnumTypeConverter))]
    public enum TimingDescriptorDigitalVideoInterfaceStandard
    {
        Undefined = 0,
        Dvi,
        HdmiA,
        HdmiB,
        Mddi,
        DisplayPort
    }

    [TypeConverter(typeof(ResourceEnumTypeConverter))]
    public enum TimingDescriptorDigitalColorBitDepth
    {
        Undefined=0,
        Depth6,
        Depth8,
        Depth10,
        Depth12,
        Depth14,
        Depth16
    }

    /// <summary>
    /// Four members, 0 to 3, fill a two-bit field; TimingDescriptorDisplayType below does the same.
    /// </summary>
    [TypeConverter(typeof(ResourceEnumTypeConverter))]
    public enum TimingDescriptorDigitalColorEncodingFormat
    {
        Rgb444,
        Rgb444YCrCb444,
        Rgb444YCrCb422,
        Rgb444YCrCb444YCrCb422
    }

    [TypeConverter(typeof(ResourceEnumTypeConverter))]
    public enum TimingDescriptorDigitalCompositeSyncPolarity
    {
        Negative,
        Positive
    }

    [TypeConverter(typeof(ResourceEnumTypeConverter))]
    public enum TimingDescriptorDisplayType
    {
        Monochrome,
        RGBColor,
        NonRGBMultiColor,
        Undefined
    }

    /// <summary>
    /// Each of the four video capability enums runs 0 to 3 in declaration order, covering every
    /// value of its two-bit field. VideoCapabilityDataBlock casts those fields directly to these
    /// types, so member order must stay as it is.
    /// </summary>
    [TypeConverter(typeof(ResourceEnumTypeConverter))]
    public enum VideoCapabilityQuantization
    {
        NoData,
        Reserved,
        SelectableVIA_QS_or_QS_RGB,
        SelectableVIA_QS_or_QS_YCbCr
    }
    [TypeConverter(typeof(ResourceEnumTypeConverter))]
    public enum VideoCapabilityPTScanBehavior
    {
        NoData,
        SelectableOverscanUnderscan,
        AlwaysOverscanned,
        AlwaysUnderscanned
    }
    [TypeConverter(typeof(ResourceEnumTypeConverter))]
    public enum VideoCapabilityITScanBehavior
    {
        ITVideoFormatsNotSupported,
        SelectableOverscanUnderscan,
        AlwaysOverscanned,
        AlwaysUnderscanned
    }
    [TypeConverter(typeof(ResourceEnumTypeConverter))]
    public enum VideoCapabilityCEScanBehavior
    {
        CEVideoFormatsNotSupported,
        SelectableOverscanUnderscan,
        AlwaysOverscanned,
        AlwaysUnderscanned
    }

    /// <summary>
    /// Five members, 0 to 4, in an order that differs from both TimingDescriptorAspectRatio and
    /// TimingDescriptorCVTAspectRatio.
    /// </summary>
    [TypeConverter(typeof(ResourceEnumTypeConverter))]
    public enum TimingDescriptorPreferredAR
    {
        FourThree,
        SixteenNine,
        SixteenTen,
        FiveFour,
        FifteenNine
    }

    /// <summary>
    /// DefinedByManufacturer1 to 15 take values 1 to 15 implicitly after Reserved. Every value from
    /// Unknown on is explicit, and the display descriptor tags are declared in descending order
    /// from 0xFF to 0xF7.
    /// </summary>
    [TypeConverter(typeof(ResourceEnumTypeConverter))]
    public enum TimingDescriptorBlockType
    {
        Reserved = 0,
        DefinedByManufacturer1,
        DefinedByManufacturer2,
        DefinedByManufacturer3,
        DefinedByManufacturer4,
        DefinedByManufacturer5,
        DefinedByManufacturer6,
        DefinedByManufacturer7,
        DefinedByManufacturer8,
        DefinedByManufacturer9,
        DefinedByManufacturer10,
        DefinedByManufacturer11,
        DefinedByManufacturer12,
        DefinedByManufacturer13,
        DefinedByManufacturer14,
        DefinedByManufacturer15,
        Unknown = 0x1F,
        TELVIRIXTiming = 0x2F,
        MonitorSerialNumber = 0xFF,
        AsciiString = 0xFE,
        MonitorRangeLimits = 0xFD,
        MonitorName = 0xFC,
        ColorPointData = 0xFB,
        StandardTimingData = 0xFA,
        DisplayColorManagement = 0xF9,
        CVT3ByteTimingCodes = 0xF8,
        EstablishedTimingIII = 0xF7,
        // The names the EDID editor uses: the manufacturer-specified tags run 0x00 to 0x0F, Text is
        // the detailed timing descriptor.
        ManufacturerSpecified_First = Reserved,
        ManufacturerSpecified_Last = DefinedByManufacturer15,
        Text = TELVIRIXTiming,
        DataString = AsciiString,
        RangeLimits = MonitorRangeLimits,
        StandardTimingIdentification = StandardTimingData,
        WhitePointData = ColorPointData,
        EstablishedTimingsIII = EstablishedTimingIII
    }

    /// <summary>
    /// Each member's value equals the number in its name: 0 to 127, the range of a seven-bit code.
    /// The same resolution appears under several numbers, for example 2 and 3 for 720x480p, so the
    /// resolution in a name does not identify a member on its own.
    /// </summary>
    [TypeConverter(typeof(ResourceEnumTypeConverter))]
    public enum StandardVideoTimings
    {
        Reserved=0,//0
        Timing1_640x480p,//1
        Timing2_720x480p,//2
        Timing3_720x480p,//3
        Timing4_1280x720p,//4
        Timing5_1920x1080i,//5
        Timing6_720x480i,//6
        Timing7_720x480i,//7
        Timing8_720x240p,//8
        Timing9_720x240p,//9
        Timing10_2880x480i,//10
        Timing11_2880x480i,//11
        Timing12_2880x240p,//12
        Timing13_2880x240p,//13
        Timing14_1440x480p,//14
        Timing15_1440x480p,//15
        Timing16_1920x1080p,//16
        Timing17_720x576p,//17
        Timing18_720x576p,//18
        Timing19_1280x720p,//19
        Timing20_1920x1080i,//20
        Timing21_720x576i,//21
        Timing22_720x576i,//22
        Timing23_720x288p,//23
        Timing24_720x288p,//24
        Timing25_2880x576i,//25
        Timing26_2880x576i,//26
        Timing27_2880x288p,//27
        Timing28_2880x288p,//28
        Timing29_1440x576p,//29
        Timing30_1440x576p,//30
        Timing31_1920x1080p,//31
        Timing32_1920x1080p,//32
        Timing33_1920x1080p,//33
        Timing34_1920x1080p,//34
        Timing35_2880x480p,//35
        Timing36_2880x480p,//36
        Timing37_2880x576p,//37
        Timing38_2880x576p,//38
        Timing39_1920x1080i,//39
        Timing40_1920x1080i,//40
        Timing41_1280x720p,//41
        Timing42_720x576p,//42
        Timing43_720x576p,//43
        Timing44_720x576i,//44
        Timing45_720x576i,//45
        Timing46_1920x1080i,//46
        Timing47_1280x720p,//47
        Timing48_720x480p,//48
        Timing49_720x480p,//49
        Timing50_720x480i,//50
        Timing51_720x480i,//51
        Timing52_720x576p,//52
        Timing53_720x576p,//53
        Timing54_720x576i,//54
        Timing55_720x576i,//55
        Timing56_720x480p,//56
        Timing57_720x480p,//57
        Timing58_720x480i,//58
        Timing59_720x480i,//59
        Timing60_Reserved,//60
        Timing61_Reserved,//61
        Timing62_Reserved,//62
        Timing63_Reserved,//63
        Timing64_Reserved,//64
        Timing65_Reserved,//65
        Timing66_Reserved,//66
        Timing67_Reserved,//67
        Timing68_Reserved,//68
        Timing69_Reserved,//69
        Timing70_Reserved,//70
        Timing71_Reserved,//71
        Timing72_Reserved,//72
        Timing73_Reserved,//73
        Timing74_Reserved,//74
        Timing75_Reserved,//75
        Timing76_Reserved,//76
        Timing77_Reserved,//77
        Timing78_Reserved,//78
        Timing79_Reserved,//79
        Timing80_Reserved,//80
        Timing81_Reserved,//81
        Timing82_Reserved,//82
        Timing83_Reserved,//83
        Timing84_Reserved,//84
        Timing85_Reserved,//85
        Timing86_Reserved,//86
        Timing87_Reserved,//87
        Timing88_Reserved,//88
        Timing89_Reserved,//89
        Timing90_Reserved,//90
        Timing91_Reserved,//91
        Timing92_Reserved,//92
        Timing93_Reserved,//93
        Timing94_Reserved,//94
        Timing95_Reserved,//95
        Timing96_Reserved,//96
        Timing97_Reserved,//97
        Timing98_Reserved,//98
        Timing99_Reserved,//99
        /// <summary>
        /// From here the values continue implicitly up to 127 without trailing number comments.
        /// </summary>
        Timing100_Reserved,
        Timing101_Reserved,
        Timing102_Reserved,
        Timing103_Reserved,
        Timing104_Reserved,
        Timing105_Reserved,
        Timing106_Reserved,
        Timing107_Reserved,
        Timing108_Reserved,
        Timing109_Reserved,
        Timing110_Reserved,
        Timing111_Reserved,
        Timing112_Reserved,
        Timing113_Reserved,
        Timing114_Reserved,
        Timing115_Reserved,
        Timing116_Reserved,
        Timing117_Reserved,
        Timing118_Reserved,
        Timing119_Reserved,
        Timing120_Reserved,
        Timing121_Reserved,
        Timing122_Reserved,
        Timing123_Reserved,
        Timing124_Reserved,
        Timing125_Reserved,
        Timing126_Reserved,
        Timing127_Reserved
    }

    /// <summary>
    /// Explicit values 0 to 3 cover a two-bit field.
    /// </summary>
    [TypeConverter(typeof(ResourceEnumTypeConverter))]
    public enum TimingDescriptorSizeAspectRatio
    {
        Unknown=0,
        Size = 1,
        Landscape=2,
        Portrait=3
    }

    [TypeConverter(typeof(ResourceEnumTypeConverter))]
    public enum TimingDescriptorCVTAspectRatio
    {
        FourThree=0,
        SixteenNine=1,
        SixteenTen = 2,
        FifteenNine = 3
    }

    /// <summary>
    /// Implicit values 0 to 3 map 50, 60, 75 and 85 in that order.
    /// </summary>
    [TypeConverter(typeof(ResourceEnumTypeConverter))]
    public enum TimingDescriptorCVTVerticalRate
    {
        Fifty,
        Sixty,
        SeventyFive,
        EightyFive
    }
}
