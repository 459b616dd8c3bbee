/*
 * Decodes and encodes one two-byte standard timing entry as an editable object. The constructor
 * turns the bytes into pixels, aspect ratio and rate through the validated setters, and FillBytes
 * reverses the arithmetic. Unused is kept apart from the decoded values, so an entry marked unused
 * still holds them but is written back as 01 01 regardless. InitializeDataBlock uses a throwaway
 * unused entry to fill a fresh descriptor.
 */
using System.ComponentModel;

namespace DalleVex.EDID
{
    /// <summary>
    /// A two-byte standard timing: byte 1 is the horizontal active pixels / 8 - 31, byte 2 holds the
    /// aspect ratio in bits 7-6 and the refresh rate - 60 in bits 5-0. The pair 01 01 marks an unused
    /// entry.
    /// </summary>
    [TypeConverter(typeof(EdidSortedExpandableObjectConverter))]
    public class StandardTimingIdentification : INotifyPropertyChanged
    {
        private readonly IEdidValidator validator;
        private bool unused;
        private int horizontalActivePixels;
        private TimingDescriptorAspectRatio aspectRatio;
        private int refreshRate;

        public StandardTimingIdentification(byte byte1, byte byte2, IEdidValidator validator)
        {
            this.validator = validator;
            // The other fields are decoded even for 01 01, giving 256 pixels at 61 Hz, both inside
            // their ranges.
            Unused = byte1 == 0x01 && byte2 == 0x01;
            // For example, byte 0x81 gives (129 + 31) * 8 = 1280 pixels.
            HorizontalActivePixels = ((byte1 + 31) * 8).ToString();
            AspectRatio = (TimingDescriptorAspectRatio)(byte2 >> 6);
            // The low six bits give 0 to 63, so the rate runs from 60 to 123 Hz. For example, byte
            // 0x40 gives aspect code 1 and 60 Hz.
            RefreshRate = ((byte2 & 0x3F) + 60).ToString();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [DisplayName("Unused")]
        [EdidPropertyOrder(0)]
        public bool Unused
        {
            get { return unused; }
            set
            {
                unused = value;
                FirePropertyChanged("Unused");
            }
        }

        [DisplayName("Horizontal Active Pixels (256-2288, multiple of 8)")]
        [EdidPropertyOrder(1)]
        public string HorizontalActivePixels
        {
            get { return horizontalActivePixels.ToString(); }
            set
            {
                // The range check runs first and has already rejected text that is not a whole
                // number, so int.Parse is reached only with text that parses. 1280 passes; 1284
                // fails as not a multiple of 8.
                if (validator.ValidateMinMaxInt(value, 256, 2288) && validator.ValidateDivisibeBy(int.Parse(value), 8))
                {
                    horizontalActivePixels = int.Parse(value);
                }
                FirePropertyChanged("HorizontalActivePixels");
            }
        }

        [DisplayName("Aspect Ratio")]
        [EdidPropertyOrder(2)]
        public TimingDescriptorAspectRatio AspectRatio
        {
            get { return aspectRatio; }
            set
            {
                if (validator.ValidateIsValidEnum((int)value, typeof(TimingDescriptorAspectRatio)))
                {
                    aspectRatio = value;
                }
                FirePropertyChanged("AspectRatio");
            }
        }

        [DisplayName("Refresh Rate (60-123 Hz)")]
        [EdidPropertyOrder(3)]
        public string RefreshRate
        {
            get { return refreshRate.ToString(); }
            set
            {
                // Out-of-range text leaves the old rate; 60 to 123 is what six bits above 60 can
                // hold.
                if (validator.ValidateMinMaxInt(value, 60, 123))
                {
                    refreshRate = int.Parse(value);
                }
                FirePropertyChanged("RefreshRate");
            }
        }

        /// <summary>
        /// Lays out a new standard timing descriptor (tag 0xFA) in an 18-byte array: the header,
        /// six unused entries at bytes 5-16 and a line feed in byte 17.
        /// </summary>
        internal static void InitializeDataBlock(byte[] data, IEdidValidator validator)
        {
            var bytes = new EdidBytes(data);
            data[3] = (byte)TimingDescriptorBlockType.StandardTimingData;
            var unusedEntry = new StandardTimingIdentification(0x01, 0x01, validator);
            // i takes 5, 7, ..., 15: six pairs, each written as 01 01 through the unused path of
            // FillBytes.
            for (int i = 5; i < 17; i += 2)
            {
                unusedEntry.FillBytes(bytes, i, i + 1);
            }
            data[17] = 0x0A;
        }

        internal void FillBytes(EdidBytes data, int index1, int index2)
        {
            if (Unused)
            {
                data[index1] = 0x01;
                data[index2] = 0x01;
                return;
            }
            // Reverses the decoding: 1280 / 8 - 31 = 129 (0x81), and 75 Hz at aspect code 3 gives
            // (3 << 6) | 15 = 0xCF.
            data[index1] = (byte)(horizontalActivePixels / 8 - 31);
            data[index2] = (byte)(((int)aspectRatio << 6) | (refreshRate - 60));
        }

        /// <summary>E.g. "1280 x 1024 @ 60 Hz"; the lines follow from the aspect ratio.</summary>
        public override string ToString()
        {
            if (Unused)
            {
                return "Unused";
            }
            int lines;
            // Any aspect code not named below is treated as 16:10; for example, 1680 pixels give
            // 1050 lines.
            switch (aspectRatio)
            {
                case TimingDescriptorAspectRatio.FourThree:
                    lines = horizontalActivePixels * 3 / 4;
                    break;
                case TimingDescriptorAspectRatio.FiveFour:
                    lines = horizontalActivePixels * 4 / 5;
                    break;
                case TimingDescriptorAspectRatio.SixteenNine:
                    lines = horizontalActivePixels * 9 / 16;
                    break;
                default:
                    lines = horizontalActivePixels * 10 / 16;
                    break;
            }
            // Integer division rounds down: 1360 at 16:9 gives 12240 / 16 = 765 lines.
            return string.Format("{0} x {1} @ {2} Hz", horizontalActivePixels, lines, refreshRate);
        }

        private void FirePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
