/*
 * Decodes and encodes one three-byte CVT code as an editable object. The constructor splits the
 * bytes at the given offset through the validated setters, and FillBytes packs them back, writing
 * three zero bytes when the code is unused. The required flag, fixed at construction, keeps the
 * first code of a descriptor in use whatever the bytes or later edits say. Bit 7 of byte 2 and
 * bits 1-0 of byte 1 are neither kept nor written, so they come back as zero.
 */
using System.ComponentModel;

namespace DalleVex.EDID
{
    /// <summary>
    /// One 3-byte CVT timing code: byte 0 and the high nibble of byte 1 hold the addressable lines / 2
    /// - 1, bits 3-2 of byte 1 the aspect ratio, bits 6-5 of byte 2 the preferred vertical rate and
    /// bits 4-0 the supported rates. A code that is not required may be unused (all three bytes zero).
    /// </summary>
    [TypeConverter(typeof(EdidSortedExpandableObjectConverter))]
    public class TimingCVT3ByteCode : INotifyPropertyChanged
    {
        private readonly IEdidValidator validator;
        private readonly bool required;
        private bool unused;
        private int addressableLines;
        private TimingDescriptorCVTAspectRatio aspectRatio;
        private TimingDescriptorCVTVerticalRate preferredVerticalRate;
        private bool supports50Hz;
        private bool supports60Hz;
        private bool supports75Hz;
        private bool supports85Hz;
        private bool supports60HzReducedBlanking;

        /// <param name="required">The first code of a descriptor must be present, so it cannot be unused.</param>
        public TimingCVT3ByteCode(byte[] data, int offset, bool required, IEdidValidator validator)
        {
            // The setters called below fire PropertyChanged before any handler can subscribe, so
            // reading the bytes raises no event that is heard.
            this.validator = validator;
            this.required = required;
            byte b0 = data[offset], b1 = data[offset + 1], b2 = data[offset + 2];
            // Set on the field, not through the setter. A required code with three zero bytes is
            // read as in use and decodes to 2 lines.
            unused = !required && b0 == 0 && b1 == 0 && b2 == 0;
            // Twelve bits hold lines / 2 - 1. For example, b0 0x1B and b1 0x20 give 0x200 + 0x1B =
            // 539, and (539 + 1) * 2 = 1080. The result always lies between 2 and 8192 and is
            // even, so it never fails the check here.
            AddressableLines = ((((b1 & 0xF0) << 4) + b0 + 1) * 2).ToString();
            AspectRatio = (TimingDescriptorCVTAspectRatio)((b1 & 0x0C) >> 2);
            // Two bits each give 0 to 3 for aspect ratio and preferred rate. A code with no enum
            // member keeps the default and sets the validator's Error.
            PreferredVerticalRate = (TimingDescriptorCVTVerticalRate)((b2 & 0x60) >> 5);
            // Bits 4-0 of byte 2, highest first, flag 50, 60, 75 and 85 Hz and 60 Hz reduced
            // blanking.
            Supports50Hz = (b2 & 0x10) != 0;
            Supports60Hz = (b2 & 0x08) != 0;
            Supports75Hz = (b2 & 0x04) != 0;
            Supports85Hz = (b2 & 0x02) != 0;
            Supports60HzReducedBlanking = (b2 & 0x01) != 0;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [DisplayName("Unused")]
        [EdidPropertyOrder(0)]
        public bool Unused
        {
            get { return unused; }
            set
            {
                // A required code stays in use.
                unused = value && !required;
                FirePropertyChanged("Unused");
            }
        }

        [DisplayName("Addressable Lines (2-8192, even)")]
        [EdidPropertyOrder(1)]
        public string AddressableLines
        {
            get { return addressableLines.ToString(); }
            set
            {
                // Odd or out-of-range text leaves the old value; 8192 is the largest count whose
                // lines / 2 - 1 (4095) fits in twelve bits.
                if (validator.ValidateMinMaxInt(value, 2, 8192) && validator.ValidateDivisibeBy(int.Parse(value), 2))
                {
                    addressableLines = int.Parse(value);
                }
                FirePropertyChanged("AddressableLines");
            }
        }

        [DisplayName("Aspect Ratio")]
        [EdidPropertyOrder(2)]
        public TimingDescriptorCVTAspectRatio AspectRatio
        {
            get { return aspectRatio; }
            set
            {
                if (validator.ValidateIsValidEnum((int)value, typeof(TimingDescriptorCVTAspectRatio)))
                {
                    aspectRatio = value;
                }
                FirePropertyChanged("AspectRatio");
            }
        }

        [DisplayName("Preferred Vertical Rate")]
        [EdidPropertyOrder(3)]
        public TimingDescriptorCVTVerticalRate PreferredVerticalRate
        {
            get { return preferredVerticalRate; }
            set
            {
                if (validator.ValidateIsValidEnum((int)value, typeof(TimingDescriptorCVTVerticalRate)))
                {
                    preferredVerticalRate = value;
                }
                FirePropertyChanged("PreferredVerticalRate");
            }
        }

        [DisplayName("Supports 50 Hz")]
        [EdidPropertyOrder(4)]
        public bool Supports50Hz
        {
            get { return supports50Hz; }
            set { supports50Hz = value; FirePropertyChanged("Supports50Hz"); }
        }

        [DisplayName("Supports 60 Hz")]
        [EdidPropertyOrder(5)]
        public bool Supports60Hz
        {
            get { return supports60Hz; }
            set { supports60Hz = value; FirePropertyChanged("Supports60Hz"); }
        }

        [DisplayName("Supports 75 Hz")]
        [EdidPropertyOrder(6)]
        public bool Supports75Hz
        {
            get { return supports75Hz; }
            set { supports75Hz = value; FirePropertyChanged("Supports75Hz"); }
        }

        [DisplayName("Supports 85 Hz")]
        [EdidPropertyOrder(7)]
        public bool Supports85Hz
        {
            get { return supports85Hz; }
            set { supports85Hz = value; FirePropertyChanged("Supports85Hz"); }
        }

        [DisplayName("Supports 60 Hz Reduced Blanking")]
        [EdidPropertyOrder(8)]
        public bool Supports60HzReducedBlanking
        {
            get { return supports60HzReducedBlanking; }
            set { supports60HzReducedBlanking = value; FirePropertyChanged("Supports60HzReducedBlanking"); }
        }

        internal void FillBytes(EdidBytes data, int index)
        {
            if (Unused)
            {
                data[index] = 0;
                data[index + 1] = 0;
                data[index + 2] = 0;
                return;
            }
            // For example, 1080 lines give 539 = 0x21B, so byte 0 is 0x1B and bits 11-8 (0x2) move
            // to the high nibble of byte 1, giving 0x20 before the aspect bits are added.
            int lines = addressableLines / 2 - 1;
            data[index] = (byte)(lines & 0xFF);
            data[index + 1] = (byte)(((lines >> 4) & 0xF0) | ((int)aspectRatio << 2));
            // The preferred rate takes bits 6-5; for example, rate code 1 with only 60 Hz
            // supported gives 0x28.
            byte rates = (byte)((int)preferredVerticalRate << 5);
            if (supports50Hz) rates |= 0x10;
            if (supports60Hz) rates |= 0x08;
            if (supports75Hz) rates |= 0x04;
            if (supports85Hz) rates |= 0x02;
            if (supports60HzReducedBlanking) rates |= 0x01;
            data[index + 2] = rates;
        }

        public override string ToString()
        {
            // Shows only the line count, for example "1080 lines".
            return Unused ? "Unused" : string.Format("{0} lines", addressableLines);
        }

        private void FirePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
