/*
 * Models a monitor range limits descriptor: rate offsets, minimum and maximum vertical and
 * horizontal rates, a maximum pixel clock, and a video timing support mode. The mode decides how
 * the tail of the block is read and written. The constructor decodes a byte array, or a default
 * one when given null, by assigning through the public property setters, so decoded values pass
 * the same validation and raise the same change notifications as user edits. The mode selects one
 * of three tail layouts: padding only, secondary GTF curve values, or CVT values. FillBytes writes
 * the fields back using the layout that matches the current mode.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;

namespace DalleVex.EDID
{
    class TimingDescriptorMonitorRangeLimits : TimingDescriptorBase
    {
        #region Fields
        /// <summary>
        /// Numeric fields hold values in the units the properties show, not in raw byte form.
        /// Scaling to and from bytes happens in the constructor and in FillBytes.
        /// </summary>
        TimingDescriptorVRateOffset vRateOffset;
        TimingDescriptorHRateOffset hRateOffset;
        int minVerticalRate;
        int maxVerticalRate;
        int minHorizontalRate;
        int maxHorizontalRate;
        int maxSupportedPixelClock;
        TimingDescriptorVideoTimingSupport videoTimingSupport;

        //Secondary values
        int secondaryStartFrequency;
        /// <summary>
        /// These secondary GTF curve parameters are decoded and written only when the timing
        /// support mode is SecondaryGTF.
        /// </summary>
        int c;
        int m;
        int k;
        int j;

        //CVT values
        byte cvtStandardVersion;
        /// <summary>
        /// These CVT parameters are decoded and written only when the timing support mode is
        /// CVTSupport.
        /// </summary>
        int maxActivePixels;
        int additionalPixelClock;
        bool ar4_3;
        bool ar16_9;
        bool ar16_10;
        bool ar5_4;
        bool ar15_9;
        TimingDescriptorPreferredAR preferredAR;
        bool standardCvtBlanking;
        bool reducedCvtBlanking;
        bool hShrink;
        bool hStretch;
        bool vShrink;
        bool vStretch;
        byte preferredVRate;

        #endregion

        #region Init
        public TimingDescriptorMonitorRangeLimits(byte[] data, DeleteMeDelegate<TimingDescriptorBase> deleteMeDelegate, IReplaceableDTDParent replaceParent, IMoveableItemCollection<TimingDescriptorBase> parentCollection, IEdidValidator validator)
            :base(TimingDescriptorBlockType.MonitorRangeLimits, deleteMeDelegate, replaceParent, parentCollection, validator)
        {
            // Null data gets a default-filled array that is then decoded. Supplied data first has
            // its properties reset to defaults, so fields the chosen mode does not decode keep
            // those defaults.
            if (data == null)
            {
                data = new byte[TimingDescriptorBase.Length];
                InitializeDataArrayWithDefaultValue(data);
            }
            else
            {
                EdidDataInitializer.SetPropertiesToDefaults(this);
            }

            // Byte 4 packs both offsets: bits 1-0 hold the vertical offset and bits 3-2 the
            // horizontal one, matching how FillBytes builds the byte.
            VRateOffset = (TimingDescriptorVRateOffset)(data[4] & 3);
            HRateOffset = (TimingDescriptorHRateOffset)((data[4] >> 2) & 3);
            MinVerticalRate = data[5].ToString();
            MaxVerticalRate = data[6].ToString();
            MinHorizontalRate = data[7].ToString();
            MaxHorizontalRate = data[8].ToString();

            // Byte 9 counts the clock in steps of 10 MHz, so a stored 16 becomes 160.
            int clk = data[9] * 10;
            MaxSupportedPixelClock = clk.ToString();

            //Ensure it is a valid enum value
            if (validator.ValidateIsValidEnum(data[10], typeof(TimingDescriptorVideoTimingSupport)))
            {
                VideoTimingSupport = (TimingDescriptorVideoTimingSupport)data[10];
            }

            // The switch reads the property, not byte 10 itself. An invalid byte 10 leaves the
            // mode as already set, and a revision-3 remap in the setter also changes which tail
            // layout is decoded.
            switch (VideoTimingSupport)
            {
                //GTF is NOT supported, and the rest of the data is reserved: Nothing to do here
                case TimingDescriptorVideoTimingSupport.RangeLimitOnly:
                case TimingDescriptorVideoTimingSupport.Default:
                    break;

                //Secondary GTF supported:
                case TimingDescriptorVideoTimingSupport.SecondaryGTF:
                    // The start frequency is stored halved, so byte 12 = 60 gives 120 kHz.
                    clk = data[12] * 2;
                    SecondaryStartFrequency = clk.ToString();

                    // C is stored doubled, and integer division drops any odd bit: 81 gives 40.
                    clk = data[13] / 2;
                    C = clk.ToString();
                    // M is a little-endian 16-bit value, so bytes 0x58 and 0x02 give 0x0258 = 600.
                    clk = (data[14] | (data[15] << 8));
                    M = clk.ToString();
                    K = data[16].ToString();
                    // J is stored doubled, like C.
                    J = (data[17] / 2).ToString();
                    break;

                //CVT
                case TimingDescriptorVideoTimingSupport.CVTSupport:
                    // The version is formatted as two hex digits because the CvtStandardVersion
                    // setter parses hex text.
                    CvtStandardVersion = data[11].ToString("X2");
                    // Byte 12 holds the additional clock precision in bits 7-2 and the top two
                    // bits of the 10-bit active pixel count in bits 1-0. For example, byte 12 =
                    // 0x0D and byte 13 = 44 give a precision of 3 and 256 + 44 = 300 pixels.
                    clk = (data[12] & 0xFC) >> 2;
                    AdditionalPixelClock = clk.ToString();
                    int p = (data[12] & 0x03) << 8;
                    p += data[13];
                    MaxActivePixels = p.ToString();

                    // BitArray numbers bits from the least significant end, so bits[7] is the 0x80
                    // bit and bits[3] the 0x08 bit.
                    BitArray bits = new BitArray(new byte[] { data[14] });
                    Ar4_3 = bits[7];
                    Ar16_9 = bits[6];
                    Ar16_10 = bits[5];
                    Ar5_4 = bits[4];
                    Ar15_9 = bits[3];

                    // This m is a local holding bits 7-5 of byte 15. Within this switch it hides
                    // the field m that backs the M property.
                    int m = (data[15] & 224) >> 5;
                    PreferredAspectRatio = (TimingDescriptorPreferredAR)m;
                    // Bit 3 of byte 15 flags standard blanking and bit 4 flags reduced blanking.
                    StandardCvtBlanking = (data[15] & 8) > 0;
                    ReducedCvtBlanking = (data[15] & 16) > 0;

                    bits = new BitArray(new byte[] { data[16] });
                    HShrink = bits[7];
                    HStretch = bits[6];
                    VShrink = bits[5];
                    VStretch = bits[4];

                    // The setter accepts only 1-255, so a zero byte leaves PreferredVRate at its
                    // previous value.
                    PreferredVRate = data[17].ToString();
                    break;
            }
        }
        #endregion

        #region Public Properties

        [DisplayName("Vertical Rate Offset")]
        [DefaultValue(TimingDescriptorVRateOffset.None)]
        [EdidPropertyOrder(0)]
        public TimingDescriptorVRateOffset VRateOffset
        {
            get
            {
                return this.vRateOffset;
            }
            set
            {
                // Rejected enum values leave the field unchanged, and the notification below still
                // fires.
                if (validator.ValidateIsValidEnum((int)value, typeof(TimingDescriptorVRateOffset)))
                {
                    this.vRateOffset = value;
                }

                //Always fire just incase it gets set from the parent class
                FirePropertyChanged("VRateOffset");
            }
        }

        [DisplayName("Horizontal Rate Offset")]
        [DefaultValue(TimingDescriptorHRateOffset.None)]
        [EdidPropertyOrder(1)]
        public TimingDescriptorHRateOffset HRateOffset
        {
            get
            {
                return this.hRateOffset;
            }
            set
            {
                //This only uses two bits of data, so only values of 0-3 are valid
                if (validator.ValidateIsValidEnum((int)value, typeof(TimingDescriptorHRateOffset)))
                {
                    this.hRateOffset = value;
                }

                //Always fire just incase it gets set from the parent class
                FirePropertyChanged("HRateOffset");
            }
        }

        [DisplayName("Min Vertical Rate (0-255 Hz)")]
        [DefaultValue("0")]
        [EdidPropertyOrder(2)]
        public string MinVerticalRate
        {
            get
            {
                return this.minVerticalRate.ToString();
            }
            set
            {
                // Each rate is written as a single byte, so this range keeps the cast in FillBytes
                // from losing bits.
                if (validator.ValidateMinMaxInt(value, 0, 255))
                {
                    this.minVerticalRate = Int32.Parse(value);
                }

                FirePropertyChanged("MinVerticalRate");
            }
        }

        [DisplayName("Max Vertical Rate (0-255 Hz)")]
        [DefaultValue("0")]
        [EdidPropertyOrder(3)]
        public string MaxVerticalRate
        {
            get
            {
                return this.maxVerticalRate.ToString();
            }
            set
            {
                if (validator.ValidateMinMaxInt(value, 0, 255))
                {
                    this.maxVerticalRate = Int32.Parse(value);
                }

                FirePropertyChanged("MaxVerticalRate");
            }
        }

        [DisplayName("Min Horizontal Rate (0-255 kHz)")]
        [DefaultValue("0")]
        [EdidPropertyOrder(4)]
        public string MinHorizontalRate
        {
            get
            {
                return this.minHorizontalRate.ToString();
            }
            set
            {
                if (validator.ValidateMinMaxInt(value, 0, 255))
                {
                    this.minHorizontalRate = Int32.Parse(value);
                }

                FirePropertyChanged("MinHorizontalRate");
            }
        }

        [DisplayName("Max Horizontal Rate (0-255 kHz)")]
        [DefaultValue("0")]
        [EdidPropertyOrder(5)]
        public string MaxHorizontalRate
        {
            get
            {
                return this.maxHorizontalRate.ToString();
            }
            set
            {
                if (validator.ValidateMinMaxInt(value, 0, 255))
                {
                    this.maxHorizontalRate = Int32.Parse(value);
                }

                FirePropertyChanged("MaxHorizontalRate");
            }
        }

        [DisplayName("Max Support Pixel Clock (0-2550 MHz increments of 10)")]
        [DefaultValue("0")]
        [EdidPropertyOrder(6)]
        public string MaxSupportedPixelClock
        {
            get
            {
                return this.maxSupportedPixelClock.ToString();
            }
            set
            {
                // 2550 is the largest value whose tenth, 255, fits the single byte it is written
                // as.
                if (validator.ValidateMinMaxInt(value, 0, 2550))
                {
                    int sVal = Int32.Parse(value);
                    if (validator.ValidateDivisibeBy(sVal, 10))    //Cannot simply round these because 0 = 0, 5=10, -5 = -10 but should be zero
                    {
                        this.maxSupportedPixelClock = sVal;
                    }
                }

                FirePropertyChanged("MaxSupportedPixelClock");
            }
        }

        [DisplayName("Video Timing Support")]
        [DefaultValue(TimingDescriptorVideoTimingSupport.Default)]
        [EdidPropertyOrder(7)]
        public TimingDescriptorVideoTimingSupport VideoTimingSupport
        {
            get
            {
                return this.videoTimingSupport;
            }
            set
            {
                // Revision comes from the base class, and only revision 3 triggers the remapping
                // below.
                int version = this.Revision;

                //validate that this is a valid enum value
                if (validator.ValidateIsValidEnum((int)value, typeof(TimingDescriptorVideoTimingSupport)))
                {
                    //Force default and range limit only to secondary/cvt 
                    //This occurs because of the bitflags not being represented as the enum properly in the enum (SecondaryGTF = 2)
                    this.videoTimingSupport = value;
                    // Under revision 3, CVTSupport is stored as SecondaryGTF and RangeLimitOnly as
                    // Default, so this setter never keeps either of those two values in that
                    // revision.
                    if (version == 3)
                    {
                        if (value == TimingDescriptorVideoTimingSupport.CVTSupport)
                        {
                            this.videoTimingSupport = TimingDescriptorVideoTimingSupport.SecondaryGTF;
                        }
                        else if (value == TimingDescriptorVideoTimingSupport.RangeLimitOnly)
                        {
                            this.videoTimingSupport = TimingDescriptorVideoTimingSupport.Default;
                        }
                    }
                }

                FirePropertyChanged("VideoTimingSupport");
            }
        }

        [DisplayName("Secondary Curve Start Frequency (0-510 kHz increments of 2)")]
        [DefaultValue("0")]
        [EdidPropertyOrder(8)]
        public string SecondaryStartFrequency
        {
            get
            {
                return this.secondaryStartFrequency.ToString();
            }
            set
            {
                // The range 0-510 in steps of 2 is exactly what a halved single byte can hold (255
                // × 2 = 510).
                if (validator.ValidateMinMaxInt(value, 0, 510))
                {
                    int sVal = Int32.Parse(value);
                    if (validator.ValidateDivisibeBy(sVal, 2))    //Cannot simply round these because 0 = 0, 5=10, -5 = -10 but should be zero
                    {
                        this.secondaryStartFrequency = sVal;
                    }
                }

                FirePropertyChanged("SecondaryStartFrequency");
            }
        }

        [DisplayName("C (offset %) (0-127)")]
        [DefaultValue("0")]
        [EdidPropertyOrder(9)]
        public string C
        {
            get
            {
                return this.c.ToString();
            }
            set
            {
                // C is doubled when written, so 127 is the largest value whose double (254) fits a
                // byte.
                if (validator.ValidateMinMaxInt(value, 0, 127))
                {
                    this.c = Int32.Parse(value);
                }

                FirePropertyChanged("C");
            }
        }

        [DisplayName("M (gradient % / kHz) (0-65535)")]
        [DefaultValue("0")]
        [EdidPropertyOrder(10)]
        public string M
        {
            get
            {
                return this.m.ToString();
            }
            set
            {
                // 65535 is the limit of the two bytes that M is split across.
                if (validator.ValidateMinMaxInt(value, 0, 65535))
                {
                    this.m = Int32.Parse(value);
                }

                FirePropertyChanged("M");
            }
        }

        [DisplayName("K (blanking time scaling factor) (0-255)")]
        [DefaultValue("0")]
        [EdidPropertyOrder(11)]
        public string K
        {
            get
            {
                return this.k.ToString();
            }
            set
            {
                if (validator.ValidateMinMaxInt(value, 0, 255))
                {
                    this.k = Int32.Parse(value);
                }

                FirePropertyChanged("K");
            }
        }

        [DisplayName("J (scaling factor weighting) (0-127)")]
        [DefaultValue("0")]
        [EdidPropertyOrder(12)]
        public string J
        {
            get
            {
                return this.j.ToString();
            }
            set
            {
                // J is doubled when written, so it has the same 127 limit as C.
                if (validator.ValidateMinMaxInt(value, 0, 127))
                {
                    this.j = Int32.Parse(value);
                }

                FirePropertyChanged("J");
            }
        }

        [DisplayName("CVT Standard Version (10 - FF)")]
        [DefaultValue("10")]
        [EdidPropertyOrder(13)]
        public string CvtStandardVersion
        {
            get
            {
                return cvtStandardVersion.ToString("X2");
            }
            set
            {
                // The text must first pass the hex check. After parsing, the byte must also be at
                // least 0x10.
                if (validator.ValidateHexString(value, 2, 2))
                {
                    byte val = (byte)(Int32.Parse(value, NumberStyles.HexNumber));
                    if (validator.ValidateMinMaxInt(val, 16, 255))
                    {
                        this.cvtStandardVersion = val;
                    }
                }

                FirePropertyChanged("CvtStandardVersion");
            }
        }

        [DisplayName("Max Active Pixels Per Line")]
        [DefaultValue("0")]
        [EdidPropertyOrder(14)]
        public string MaxActivePixels
        {
            get
            {
                return maxActivePixels.ToString();
            }
            set
            {
                // The count has ten bits, two in byte 12 and eight in byte 13, hence the limit of
                // 1023.
                if (validator.ValidateMinMaxInt(value, 0, 1023))
                {
                    this.maxActivePixels = Int32.Parse(value);
                }

                FirePropertyChanged("MaxActivePixels");
            }
        }

        [DisplayName("Additional Pixel Clock Precision (0 - 63)")]
        [DefaultValue("0")]
        [EdidPropertyOrder(15)]
        public string AdditionalPixelClock
        {
            get
            {
                return additionalPixelClock.ToString();
            }
            set
            {
                // This value occupies six bits, bits 7-2 of byte 12, hence the range 0-63.
                if (validator.ValidateMinMaxInt(value, 0, 63))
                {
                    this.additionalPixelClock = Int32.Parse(value);
                }

                FirePropertyChanged("AdditionalPixelClock");
            }
        }

        [DisplayName("4:3 AR")]
        [DefaultValue(true)]
        [EdidPropertyOrder(16)]
        public bool Ar4_3
        {
            get
            {
                return ar4_3;
            }
            set
            {
                ar4_3 = value;
                FirePropertyChanged("AR4_3");
            }
        }

        [DisplayName("16:9 AR")]
        [DefaultValue(true)]
        [EdidPropertyOrder(17)]
        public bool Ar16_9
        {
            get
            {
                return ar16_9;
            }
            set
            {
                ar16_9 = value;
                FirePropertyChanged("AR16_9");
            }
        }

        [DisplayName("16:10 AR")]
        [DefaultValue(true)]
        [EdidPropertyOrder(18)]
        public bool Ar16_10
        {
            get
            {
                return ar16_10;
            }
            set
            {
                ar16_10 = value;
                FirePropertyChanged("AR16_10");
            }
        }

        [DisplayName("5:4 AR")]
        [DefaultValue(true)]
        [EdidPropertyOrder(19)]
        public bool Ar5_4
        {
            get
            {
                return ar5_4;
            }
            set
            {
                ar5_4 = value;
                FirePropertyChanged("AR5_4");
            }
        }

        [DisplayName("15:9 AR")]
        [DefaultValue(true)]
        [EdidPropertyOrder(20)]
        public bool Ar15_9
        {
            get
            {
                return ar15_9;
            }
            set
            {
                ar15_9 = value;
                FirePropertyChanged("AR15_9");
            }
        }

        [DisplayName("Preferred Aspect Ratio")]
        [DefaultValue(TimingDescriptorPreferredAR.FourThree)]
        [EdidPropertyOrder(21)]
        public TimingDescriptorPreferredAR PreferredAspectRatio
        {
            get
            {
                return preferredAR;
            }
            set
            {
                // The preferred ratio is shifted into bits 7-5 when written, so only enum values
                // that fit those bits round-trip.
                if (validator.ValidateIsValidEnum((int)value, typeof(TimingDescriptorPreferredAR)))
                {
                    this.preferredAR = value;
                }

                FirePropertyChanged("PreferredAR");
            }
        }

        [DisplayName("Standard CVT Blanking")]
        [DefaultValue(false)]
        [EdidPropertyOrder(22)]
        public bool StandardCvtBlanking
        {
            get
            {
                return standardCvtBlanking;
            }
            set
            {
                standardCvtBlanking = value;
                FirePropertyChanged("StandardCvtBlanking");
            }
        }

        [DisplayName("Reduced CVT Blanking")]
        [DefaultValue(false)]
        [EdidPropertyOrder(23)]
        public bool ReducedCvtBlanking
        {
            get
            {
                return reducedCvtBlanking;
            }
            set
            {
                reducedCvtBlanking = value;
                FirePropertyChanged("ReducedCvtBlanking");
            }
        }

        [DisplayName("Horizontal Shrink")]
        [DefaultValue(false)]
        [EdidPropertyOrder(24)]
        public bool HShrink
        {
            get
            {
                return hShrink;
            }
            set
            {
                hShrink = value;
                FirePropertyChanged("HShrink");
            }
        }

        [DisplayName("Horizontal Stretch")]
        [DefaultValue(false)]
        [EdidPropertyOrder(25)]
        public bool HStretch
        {
            get
            {
                return hStretch;
            }
            set
            {
                hStretch = value;
                FirePropertyChanged("HStretch");
            }
        }

        [DisplayName("Vertical Shrink")]
        [DefaultValue(false)]
        [EdidPropertyOrder(26)]
        public bool VShrink
        {
            get
            {
                return vShrink;
            }
            set
            {
                vShrink = value;
                FirePropertyChanged("VShrink");
            }
        }

        [DisplayName("Vertical Stretch")]
        [DefaultValue(false)]
        [EdidPropertyOrder(27)]
        public bool VStretch
        {
            get
            {
                return vStretch;
            }
            set
            {
                vStretch = value;
                FirePropertyChanged("VStretch");
            }
        }

        [DisplayName("Preferred Vertical Refresh Rate (1 - 255")]
        [DefaultValue("1")]
        [EdidPropertyOrder(28)]
        public string PreferredVRate
        {
            get
            {
                return preferredVRate.ToString();
            }
            set
            {
                if (validator.ValidateMinMaxInt(value, 1, 255))
                {
                    // The field is a byte so it can be written directly into byte 17.
                    this.preferredVRate = Byte.Parse(value);
                }

                FirePropertyChanged("PreferredVRate");
            }
        }

        #endregion

        #region Public Methods

        internal override void FillBytes(EdidBytes data, int blockStartIndex)
        {
            WriteHeaderData(BlockType, data, blockStartIndex);               //[0-4]

            byte changeData;    //For bitflags
            byte shortCalc;     //Used for storing numbers above a byte (XMSB + YLSB)

            // The horizontal offset goes to bits 3-2 and the vertical offset to bits 1-0,
            // reversing the constructor's unpacking.
            changeData = (byte)(((byte)this.HRateOffset) << 2);
            changeData |= (byte)((byte)this.VRateOffset & 3);

            data[blockStartIndex + 4] = changeData;
            data[blockStartIndex + 5] = (byte)this.minVerticalRate;
            data[blockStartIndex + 6] = (byte)this.maxVerticalRate;
            data[blockStartIndex + 7] = (byte)this.minHorizontalRate;
            data[blockStartIndex + 8] = (byte)this.maxHorizontalRate;

            data[blockStartIndex + 9] = (byte)(this.maxSupportedPixelClock / 10);   //Stored as a single byte, in MHZ/10
            // The mode is written as the byte the constructor reads back from offset 10.
            data[blockStartIndex + 10] = (byte)this.VideoTimingSupport;


            // FillBytes switches on the same mode value as the constructor, so a block is written
            // with the layout it would be decoded with.
            switch (this.VideoTimingSupport)
            {
                //Line feed followed by space padding
                case TimingDescriptorVideoTimingSupport.Default:
                case TimingDescriptorVideoTimingSupport.RangeLimitOnly:
                    // Modes without extra data end the block with a line feed at byte 11 and
                    // spaces up to Length.
                    data[blockStartIndex + 11] = 10;
                    for (int writeIndex = 12; writeIndex < Length; writeIndex++)
                    {
                        data[blockStartIndex + writeIndex] = 32;
                    }
                    break;

                //GTF with start frequency, C, M, K and J
                case TimingDescriptorVideoTimingSupport.SecondaryGTF:
                    data[blockStartIndex + 11] = 0;     //Padding
                    // Values are scaled back to their byte forms: 120 kHz becomes 60, C = 40
                    // becomes 80, and M = 600 splits into 0x58 then 0x02.
                    data[blockStartIndex + 12] = (byte)(this.secondaryStartFrequency / 2);
                    data[blockStartIndex + 13] = (byte)(this.c*2);
                    data[blockStartIndex + 14] = (byte)(this.m  & 255);
                    data[blockStartIndex + 15] = (byte)(this.m >> 8);
                    data[blockStartIndex + 16] = (byte)(this.k);
                    data[blockStartIndex + 17] = (byte)(this.j*2);
                    break;

                //CVT
                case TimingDescriptorVideoTimingSupport.CVTSupport:
                    data[blockStartIndex + 11] = this.cvtStandardVersion;
                    // maxActivePixels is at most 1023, so this shift leaves only bits 1-0, and the
                    // precision shifted left by 2 fills bits 7-2. For example, 300 pixels with
                    // precision 3 give 1 | 12 = 13 here and 300 & 255 = 44 in byte 13.
                    shortCalc = (byte)(this.maxActivePixels >> 8);
                    shortCalc = (byte)((shortCalc) | (byte)(this.additionalPixelClock << 2));
                    data[blockStartIndex + 12] = shortCalc;
                    data[blockStartIndex + 13] = (byte)(this.maxActivePixels & 255);

                    // The aspect flags go to bits 7 through 3, the positions the constructor reads
                    // with BitArray.
                    changeData = 0;
                    if (this.Ar4_3) changeData |= (1 << 7);
                    if (this.Ar16_9) changeData |= (1 << 6);
                    if (this.Ar16_10) changeData |= (1 << 5);
                    if (this.Ar5_4) changeData |= (1 << 4);
                    if (this.Ar15_9) changeData |= (1 << 3);

                    data[blockStartIndex + 14] = changeData;

                    // The preferred aspect ratio occupies bits 7-5, and the blanking flags take
                    // bits 3 and 4.
                    shortCalc = (byte)(((byte)this.PreferredAspectRatio << 5));
                    if (this.StandardCvtBlanking) shortCalc |= (1 << 3);
                    if (this.ReducedCvtBlanking) shortCalc |= (1 << 4);
                    data[blockStartIndex + 15] = shortCalc;

                    // The scaling flags go to bits 7-4 of byte 16.
                    changeData = 0;
                    if (this.HShrink) changeData |= (1 << 7);
                    if (this.HStretch) changeData |= (1 << 6);
                    if (this.VShrink) changeData |= (1 << 5);
                    if (this.VStretch) changeData |= (1 << 4);

                    data[blockStartIndex + 16] = changeData;
                    // The preferred refresh rate is already a byte and is copied unchanged.
                    data[blockStartIndex + 17] = this.preferredVRate;
                    break;

            }
        }

        public override string ToString()
        {
            // This returns an empty string rather than a description of the limits.
            return "";
        }
        #endregion
    }
}
