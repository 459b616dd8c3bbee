/*
 * Decodes the five basic display parameter bytes of a base EDID block into editable properties and
 * encodes them back. The constructor reads byte 20 into both the analog and the digital fields,
 * and byte 24 into both the display type and the colour encoding, because each pair shares the
 * same bits. FillBytes later writes only the set chosen by VideoInputType. Most setters check
 * their input with the shared IEdidValidator, keep the old value when the check fails, and raise
 * PropertyChanged either way. Revision is set by the owning block and decides in FillBytes whether
 * bytes 21-22 are written as a size or as an aspect ratio.
 */
using System;
using System.ComponentModel;

namespace DalleVex.EDID
{
    /// <summary>
    /// Bytes 20-24 of the base EDID block: the video input definition, the screen size or aspect
    /// ratio, the gamma and the supported features. Which size fields apply depends on the revision
    /// (BasicDisplayParametersDefinitionConverter hides the others).
    /// </summary>
    [TypeConverter(typeof(BasicDisplayParametersDefinitionConverter))]
    public class BasicDisplayParameters : INotifyPropertyChanged
    {
        /// <summary>
        /// Shared checker for every setter that restricts its input; the constructor already uses
        /// it, because most fields are assigned through their properties.
        /// </summary>
        private readonly IEdidValidator validator;
        private TimingDescriptorVideoInputType videoInputType;
        private TimingDescriptorAnalogVideoLevel analogVideoLevel;
        private bool blankToBlackSetup;
        private bool separateSync;
        private bool compositeSync;
        private bool syncOnGreen;
        private bool serrationOnVSync;
        private TimingDescriptorDigitalColorBitDepth colorBitDepth;
        private TimingDescriptorDigitalVideoInterfaceStandard interfaceStandard;
        /// <summary>
        /// Records which meaning bytes 21-22 had when read; when both bytes were zero the
        /// constructor leaves it at the enum's default value.
        /// </summary>
        private TimingDescriptorSizeAspectRatio sizeAspectRatio;
        /// <summary>
        /// Raw byte values; 0 can occur here because the constructor assigns these fields directly,
        /// bypassing the 1-255 check of the string properties.
        /// </summary>
        private int maxHorzImageSizeInCm;
        private int maxVertImageSizeInCm;
        /// <summary>
        /// One byte shared by both aspect ratio forms: LandscapeAspectRatio and PortraitAspectRatio
        /// read and write this same value through different formulas, and it stays 0 when the block
        /// held a size.
        /// </summary>
        private int aspectRatioByte;
        /// <summary>
        /// Raw byte 23, so 0-255; the Gamma property turns it into the displayed decimal.
        /// </summary>
        private int gamma;
        private bool standby;
        private bool suspend;
        private bool activeOff;
        private TimingDescriptorDisplayType displayType;
        private TimingDescriptorDigitalColorEncodingFormat colorEncodingFormat;
        private bool sRgbDefault;
        private bool preferredTimingMode;
        private bool continuousFrequency;

        /// <param name="data">The 5 bytes 20-24 of the base block.</param>
        public BasicDisplayParameters(byte[] data, byte revision, IEdidValidator validator)
        {
            // Stored before any property is assigned, because the enum setters below already call
            // the validator.
            this.validator = validator;
            Revision = revision;

            // Byte 20, bit 7: digital input; the other bits depend on it.
            VideoInputType = (TimingDescriptorVideoInputType)(data[0] >> 7);
            // Bits 6-5 give the analog level, while bits 6-4 below give the digital colour bit
            // depth. Both are decoded whatever the input type, e.g. 0xA5 gives digital input,
            // colour bit depth 2 and interface standard 5.
            AnalogVideoLevel = (TimingDescriptorAnalogVideoLevel)((data[0] >> 5) & 0x03);
            BlankToBlackSetup = (data[0] & 0x10) != 0;
            SeparateSync = (data[0] & 0x08) != 0;
            CompositeSync = (data[0] & 0x04) != 0;
            SyncOnGreen = (data[0] & 0x02) != 0;
            SerrationOnVSync = (data[0] & 0x01) != 0;
            // Overlaps the analog bits above; only the fields matching VideoInputType are written
            // back in FillBytes.
            ColorBitDepth = (TimingDescriptorDigitalColorBitDepth)((data[0] >> 4) & 0x07);
            InterfaceStandard = (TimingDescriptorDigitalVideoInterfaceStandard)(data[0] & 0x0F);

            // Bytes 21-22: both set is a size in cm; from revision 4 on one of them zero makes the
            // other an aspect ratio (landscape when byte 22 is zero), both zero is unknown.
            maxHorzImageSizeInCm = data[1];
            // Both bytes are kept as cm values even when one is zero, so switching SizeAspectRatio
            // back to Size later writes them unchanged.
            maxVertImageSizeInCm = data[2];
            // The case is chosen from the bytes alone, whatever the revision; e.g. bytes 79 and 0
            // give Landscape with aspectRatioByte 79, which LandscapeAspectRatio shows as 1.78.
            if (data[1] != 0 && data[2] != 0)
            {
                sizeAspectRatio = TimingDescriptorSizeAspectRatio.Size;
            }
            else if (data[1] != 0)
            {
                sizeAspectRatio = TimingDescriptorSizeAspectRatio.Landscape;
                aspectRatioByte = data[1];
            }
            else if (data[2] != 0)
            {
                // e.g. bytes 0 and 80 give Portrait with aspectRatioByte 80, which
                // PortraitAspectRatio shows as 0.56.
                sizeAspectRatio = TimingDescriptorSizeAspectRatio.Portrait;
                aspectRatioByte = data[2];
            }

            // Byte 23: gamma * 100 - 100.
            gamma = data[3];

            // Byte 24: power states, then the display type (analog) or colour encodings (digital).
            Standby = (data[4] & 0x80) != 0;
            Suspend = (data[4] & 0x40) != 0;
            ActiveOff = (data[4] & 0x20) != 0;
            // Bits 4-3 are read into both DisplayType and ColorEncodingFormat. For example, 0xEA
            // gives 1 for each, with Standby, Suspend, ActiveOff and PreferredTimingMode set;
            // FillBytes decides which of the two is written.
            DisplayType = (TimingDescriptorDisplayType)((data[4] >> 3) & 0x03);
            ColorEncodingFormat = (TimingDescriptorDigitalColorEncodingFormat)((data[4] >> 3) & 0x03);
            SRgbDefault = (data[4] & 0x04) != 0;
            PreferredTimingMode = (data[4] & 0x02) != 0;
            ContinuousFrequency = (data[4] & 0x01) != 0;
        }

        /// <summary>
        /// Raised by every setter, also when validation rejected the value; EdidBaseBlock
        /// subscribes and re-raises the same property name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The EDID revision (3 for EDID 1.3), which decides how bytes 21-22 are read.</summary>
        [Browsable(false)]
        public byte Revision { get; internal set; }

        [DisplayName("Video Input Type")]
        [EdidPropertyOrder(0)]
        public TimingDescriptorVideoInputType VideoInputType
        {
            get { return videoInputType; }
            // Enum setters store the value only if the validator finds it a defined member. A
            // rejected value leaves the field unchanged, but PropertyChanged still fires, so
            // listeners read back the kept value.
            set { if (validator.ValidateIsValidEnum((int)value, typeof(TimingDescriptorVideoInputType))) videoInputType = value; FirePropertyChanged("VideoInputType"); }
        }

        [DisplayName("Analog: Video Level")]
        [EdidPropertyOrder(1)]
        public TimingDescriptorAnalogVideoLevel AnalogVideoLevel
        {
            get { return analogVideoLevel; }
            set { if (validator.ValidateIsValidEnum((int)value, typeof(TimingDescriptorAnalogVideoLevel))) analogVideoLevel = value; FirePropertyChanged("AnalogVideoLevel"); }
        }

        [DisplayName("Analog: Blank-to-Black Setup")]
        [EdidPropertyOrder(2)]
        public bool BlankToBlackSetup
        {
            get { return blankToBlackSetup; }
            // Plain flags have nothing to check and are stored directly.
            set { blankToBlackSetup = value; FirePropertyChanged("BlankToBlackSetup"); }
        }

        [DisplayName("Analog: Separate Sync Supported")]
        [EdidPropertyOrder(3)]
        public bool SeparateSync
        {
            get { return separateSync; }
            set { separateSync = value; FirePropertyChanged("SeparateSync"); }
        }

        [DisplayName("Analog: Composite Sync Supported")]
        [EdidPropertyOrder(4)]
        public bool CompositeSync
        {
            get { return compositeSync; }
            set { compositeSync = value; FirePropertyChanged("CompositeSync"); }
        }

        [DisplayName("Analog: Sync On Green Supported")]
        [EdidPropertyOrder(5)]
        public bool SyncOnGreen
        {
            get { return syncOnGreen; }
            set { syncOnGreen = value; FirePropertyChanged("SyncOnGreen"); }
        }

        [DisplayName("Analog: Serration On VSync")]
        [EdidPropertyOrder(6)]
        public bool SerrationOnVSync
        {
            get { return serrationOnVSync; }
            set { serrationOnVSync = value; FirePropertyChanged("SerrationOnVSync"); }
        }

        [DisplayName("Digital: Color Bit Depth")]
        [EdidPropertyOrder(7)]
        public TimingDescriptorDigitalColorBitDepth ColorBitDepth
        {
            get { return colorBitDepth; }
            set { if (validator.ValidateIsValidEnum((int)value, typeof(TimingDescriptorDigitalColorBitDepth))) colorBitDepth = value; FirePropertyChanged("ColorBitDepth"); }
        }

        [DisplayName("Digital: Video Interface Standard")]
        [EdidPropertyOrder(8)]
        public TimingDescriptorDigitalVideoInterfaceStandard InterfaceStandard
        {
            get { return interfaceStandard; }
            set { if (validator.ValidateIsValidEnum((int)value, typeof(TimingDescriptorDigitalVideoInterfaceStandard))) interfaceStandard = value; FirePropertyChanged("InterfaceStandard"); }
        }

        [DisplayName("Screen Size or Aspect Ratio")]
        [EdidPropertyOrder(9)]
        public TimingDescriptorSizeAspectRatio SizeAspectRatio
        {
            get { return sizeAspectRatio; }
            // Chooses how FillBytes writes bytes 21-22 for revisions other than 3; at revision 3
            // this choice is ignored and the cm sizes are written.
            set { if (validator.ValidateIsValidEnum((int)value, typeof(TimingDescriptorSizeAspectRatio))) sizeAspectRatio = value; FirePropertyChanged("SizeAspectRatio"); }
        }

        [DisplayName("Max Horizontal Image Size (1-255 cm)")]
        [EdidPropertyOrder(10)]
        public string MaxHorzImageSizeInCm
        {
            get { return maxHorzImageSizeInCm.ToString(); }
            // int.Parse runs only after the validator has passed the text; the getter returns the
            // raw number, including a 0 read from the block.
            set { if (validator.ValidateMinMaxInt(value, 1, 255, 0, 255)) maxHorzImageSizeInCm = int.Parse(value); FirePropertyChanged("MaxHorzImageSizeInCm"); }
        }

        [DisplayName("Max Vertical Image Size (1-255 cm)")]
        [EdidPropertyOrder(11)]
        public string MaxVertImageSizeInCm
        {
            get { return maxVertImageSizeInCm.ToString(); }
            // Same rules as the horizontal size; it reaches byte 22 only when the size form is
            // written.
            set { if (validator.ValidateMinMaxInt(value, 1, 255, 0, 255)) maxVertImageSizeInCm = int.Parse(value); FirePropertyChanged("MaxVertImageSizeInCm"); }
        }

        /// <summary>Width / height, stored as ratio * 100 - 99: 1.78 is stored as 79.</summary>
        [DisplayName("Landscape Aspect Ratio (1.00-3.54)")]
        [EdidPropertyOrder(12)]
        public string LandscapeAspectRatio
        {
            // Adds the 99 back and divides by 100: raw 0 reads as 0.99 and raw 255 as 3.54.
            get { return ((aspectRatioByte + 99) / 100.0).ToString("F2"); }
            set
            {
                // The text is passed by ref, so the parse below uses whatever text the validator
                // leaves in it.
                if (validator.ValidateMinMaxDouble(ref value, 1.0, 3.54, "F2"))
                {
                    // Rounds to whole hundredths before subtracting: 3.54 gives 354 - 99 = 255,
                    // the largest byte value.
                    aspectRatioByte = (int)Math.Round(double.Parse(value) * 100) - 99;
                }
                FirePropertyChanged("LandscapeAspectRatio");
            }
        }

        /// <summary>Height / width, stored as 100 / ratio - 99: 0.56 is stored as 80.</summary>
        [DisplayName("Portrait Aspect Ratio (0.28-0.99)")]
        [EdidPropertyOrder(13)]
        public string PortraitAspectRatio
        {
            // Inverts the stored form: raw 80 gives 100 / 179 = 0.5586, shown as 0.56.
            get { return (100.0 / (aspectRatioByte + 99)).ToString("F2"); }
            set
            {
                if (validator.ValidateMinMaxDouble(ref value, 0.28, 0.99, "F2"))
                {
                    // Rounds 100 / ratio before subtracting: 0.5 gives 200 - 99 = 101, and 0.99
                    // gives 101 - 99 = 2.
                    aspectRatioByte = (int)Math.Round(100 / double.Parse(value)) - 99;
                }
                FirePropertyChanged("PortraitAspectRatio");
            }
        }

        /// <summary>Stored as gamma * 100 - 100; 255 means the gamma is given elsewhere.</summary>
        [DisplayName("Display Transfer Characteristic (Gamma 1.00-3.55)")]
        [EdidPropertyOrder(14)]
        public string Gamma
        {
            // Raw 0 reads as 1.00, and raw 120 as (120 + 100) / 100 = 2.20.
            get { return ((gamma + 100) / 100.0).ToString("F2"); }
            set
            {
                if (validator.ValidateMinMaxDouble(ref value, 1.0, 3.55, "F2"))
                {
                    // The accepted range 1.00-3.55 maps onto raw 0-255, e.g. 2.20 stores 120.
                    gamma = (int)Math.Round(double.Parse(value) * 100) - 100;
                }
                FirePropertyChanged("Gamma");
            }
        }

        [DisplayName("Feature Support: Standby")]
        [EdidPropertyOrder(15)]
        public bool Standby
        {
            get { return standby; }
            set { standby = value; FirePropertyChanged("Standby"); }
        }

        [DisplayName("Feature Support: Suspend")]
        [EdidPropertyOrder(16)]
        public bool Suspend
        {
            get { return suspend; }
            set { suspend = value; FirePropertyChanged("Suspend"); }
        }

        [DisplayName("Feature Support: Active Off")]
        [EdidPropertyOrder(17)]
        public bool ActiveOff
        {
            get { return activeOff; }
            set { activeOff = value; FirePropertyChanged("ActiveOff"); }
        }

        [DisplayName("Feature Support: Display Type (analog)")]
        [EdidPropertyOrder(18)]
        public TimingDescriptorDisplayType DisplayType
        {
            get { return displayType; }
            // Written only when VideoInputType is analog; for digital input FillBytes puts
            // ColorEncodingFormat into the same bits.
            set { if (validator.ValidateIsValidEnum((int)value, typeof(TimingDescriptorDisplayType))) displayType = value; FirePropertyChanged("DisplayType"); }
        }

        [DisplayName("Feature Support: Color Encoding Format (digital)")]
        [EdidPropertyOrder(19)]
        public TimingDescriptorDigitalColorEncodingFormat ColorEncodingFormat
        {
            get { return colorEncodingFormat; }
            set { if (validator.ValidateIsValidEnum((int)value, typeof(TimingDescriptorDigitalColorEncodingFormat))) colorEncodingFormat = value; FirePropertyChanged("ColorEncodingFormat"); }
        }

        [DisplayName("Feature Support: sRGB Default Color Space")]
        [EdidPropertyOrder(20)]
        public bool SRgbDefault
        {
            get { return sRgbDefault; }
            set { sRgbDefault = value; FirePropertyChanged("SRgbDefault"); }
        }

        [DisplayName("Feature Support: Preferred Timing Mode")]
        [EdidPropertyOrder(21)]
        public bool PreferredTimingMode
        {
            get { return preferredTimingMode; }
            set { preferredTimingMode = value; FirePropertyChanged("PreferredTimingMode"); }
        }

        [DisplayName("Feature Support: Continuous Frequency")]
        [EdidPropertyOrder(22)]
        public bool ContinuousFrequency
        {
            get { return continuousFrequency; }
            set { continuousFrequency = value; FirePropertyChanged("ContinuousFrequency"); }
        }

        /// <summary>Writes bytes 20-24 at index (20 in the base block).</summary>
        internal void FillBytes(EdidBytes data, int index)
        {
            // Builds byte 20 from one of two disjoint field sets; the set not selected by
            // VideoInputType is not written.
            int input;
            if (videoInputType == TimingDescriptorVideoInputType.Digital)
            {
                // Digital layout: bit 7 set, bit depth in bits 6-4 and interface in bits 3-0, e.g.
                // depth 2 and interface 5 give 0xA5.
                input = 0x80 | ((int)colorBitDepth << 4) | (int)interfaceStandard;
            }
            else
            {
                // Analog layout: bit 7 clear, level in bits 6-5 and the five sync flags in bits
                // 4-0.
                input = ((int)analogVideoLevel << 5) | (blankToBlackSetup ? 0x10 : 0) | (separateSync ? 0x08 : 0) |
                    (compositeSync ? 0x04 : 0) | (syncOnGreen ? 0x02 : 0) | (serrationOnVSync ? 0x01 : 0);
            }
            data[index] = (byte)input;

            // Revision 3 always stores the size in cm.
            TimingDescriptorSizeAspectRatio kind = Revision == 3 ? TimingDescriptorSizeAspectRatio.Size : sizeAspectRatio;
            // Size writes the two cm values, Landscape puts the ratio in byte 21 and zero in byte
            // 22, and Portrait does the reverse. Any other kind writes zero to both; e.g.
            // Landscape with aspectRatioByte 79 gives 79 and 0.
            data[index + 1] = (byte)(kind == TimingDescriptorSizeAspectRatio.Size ? maxHorzImageSizeInCm : kind == TimingDescriptorSizeAspectRatio.Landscape ? aspectRatioByte : 0);
            data[index + 2] = (byte)(kind == TimingDescriptorSizeAspectRatio.Size ? maxVertImageSizeInCm : kind == TimingDescriptorSizeAspectRatio.Portrait ? aspectRatioByte : 0);
            // Raw gamma byte, as read or as set through Gamma.
            data[index + 3] = (byte)gamma;

            // Bits 4-3 come from ColorEncodingFormat for digital input and from DisplayType for
            // analog input, mirroring how the constructor read them.
            int features = (standby ? 0x80 : 0) | (suspend ? 0x40 : 0) | (activeOff ? 0x20 : 0) |
                ((videoInputType == TimingDescriptorVideoInputType.Digital ? (int)colorEncodingFormat : (int)displayType) << 3) |
                (sRgbDefault ? 0x04 : 0) | (preferredTimingMode ? 0x02 : 0) | (continuousFrequency ? 0x01 : 0);
            data[index + 4] = (byte)features;
        }

        /// <summary>
        /// Returns no text, so a view that prints the object shows nothing beside it.
        /// </summary>
        public override string ToString() => string.Empty;

        /// <summary>
        /// Does nothing when there are no subscribers, as during construction before EdidBaseBlock
        /// attaches its handler.
        /// </summary>
        private void FirePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
