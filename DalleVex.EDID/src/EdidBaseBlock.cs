/*
 * Parses and rebuilds the base block of an EDID. The constructor checks the fixed header and
 * version, then decodes each field into a string, an enum or a child object:
 * BasicDisplayParameters, eight StandardTimingIdentification entries and four descriptors. It
 * subscribes to the children so their PropertyChanged events are re-raised from this block.
 * Setters validate through the shared IEdidValidator and keep the old value on failure. FillBytes
 * writes every field back at its fixed offset, lets each child write its own range, and finishes
 * with the checksum; Dispose detaches the handlers and disposes the descriptors.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using DalleVex.API;

namespace DalleVex.EDID
{
    /// <summary>
    /// Block 0 of an EDID: header, vendor and product identification, version, basic display
    /// parameters, chromaticity, established and standard timings, the four 18-byte descriptors, the
    /// count of extension blocks and the checksum.
    /// </summary>
    [TypeConverter(typeof(EdidSortedExpandableObjectConverter))]
    public class EdidBaseBlock : INotifyPropertyChanged, IDisposable, IReplaceableDTDParent
    {
        /// <summary>
        /// Fixed eight-byte pattern that must open the block; the constructor rejects any data that
        /// differs, and FillBytes writes it back unchanged.
        /// </summary>
        private static readonly byte[] Header = { 0x00, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x00 };
        /// <summary>
        /// Descriptors start here and follow one another every TimingDescriptorBase.Length bytes.
        /// </summary>
        private const int DescriptorStart = 54;
        private const int DescriptorCount = 4;

        /// <summary>
        /// Owning EDID, consulted only for the number of extension blocks.
        /// </summary>
        private readonly Edid edid;
        /// <summary>
        /// Passed to every descriptor created here and checked by CanReplaceWith.
        /// </summary>
        private readonly bool readOnly;
        private readonly IEdidValidator validator;
        /// <summary>
        /// Eight two-byte entries read from bytes 38-53.
        /// </summary>
        private readonly StandardTimingIdentification[] standardTimings = new StandardTimingIdentification[8];
        /// <summary>
        /// Ten-bit coordinates, 0-1023, indexed as in the constructor's loop; RedX uses index 0 and
        /// WhiteY index 7.
        /// </summary>
        private readonly int[] chromaticity = new int[8];
        // A value that fails its check while being read keeps these.
        private string manufacturerName = "AAA";
        private string productCode = "0000";
        private string serialNumber = "00000000";
        private WeekOfManufacture weekOfManufacture;
        /// <summary>
        /// Holds the full year, i.e. byte 17 plus 1990, so FillBytes subtracts 1990 again.
        /// </summary>
        private int yearOfManufacture;
        private byte version;
        private byte revision;
        /// <summary>
        /// The timing bytes are kept as two-digit hex text and parsed back in FillBytes.
        /// </summary>
        private string establishedTimings1 = "00";
        private string establishedTimings2 = "00";
        private string manufacturerTimings = "00";

        internal EdidBaseBlock(byte[] data, Edid edid, bool readOnly, IEdidValidator validator)
        {
            this.edid = edid;
            this.readOnly = readOnly;
            this.validator = validator;

            // Any mismatch in the first eight bytes stops construction before anything else is
            // read.
            for (int i = 0; i < Header.Length; i++)
            {
                if (data[i] != Header[i])
                {
                    throw APError.InvalidEdidFile.MakeException();
                }
            }
            // Only version 1 is accepted, so VersionNumber always shows 1 for a constructed block.
            if (data[18] != 1)
            {
                throw APError.EdidVersionNotSupported.MakeException();
            }
            version = data[18];
            // Passed on to BasicDisplayParameters below, where it decides how bytes 21-22 are
            // written.
            revision = data[19];

            // Bytes 8-9, big-endian: three letters of 5 bits each, 1 = A.
            int id = (data[8] << 8) | data[9];
            // Each 5-bit field is added to '@', e.g. bytes 0x04 0x43 give id 0x0443, whose fields
            // 1, 2 and 3 read as "ABC".
            ManufacturerName = new string(new[] { (char)('@' + ((id >> 10) & 0x1F)), (char)('@' + ((id >> 5) & 0x1F)), (char)('@' + (id & 0x1F)) });
            // Bytes 10-11 and 12-15 are little-endian numbers, shown in hex.
            ProductCode = ((data[11] << 8) | data[10]).ToString("X4");
            // BitConverter follows the machine's byte order, which is little-endian on the usual
            // platforms; FillBytes writes the four bytes low byte first explicitly.
            SerialNumber = BitConverter.ToUInt32(data, 12).ToString("X8");
            // Read through the setter, so a byte that is not a defined WeekOfManufacture member
            // leaves the field at its default.
            WeekOfManufacture = (WeekOfManufacture)data[16];
            // Byte 17 is an offset from 1990, so 0-255 covers exactly the 1990-2245 range the
            // setter accepts.
            YearOfManufacture = (data[17] + 1990).ToString();

            // The child gets its own copy of bytes 20-24 and the current revision; its change
            // events are forwarded from here.
            BasicDisplayParameters = new BasicDisplayParameters(Slice(data, 20, 5), revision, validator);
            BasicDisplayParameters.PropertyChanged += Item_PropertyChanged;

            // Bytes 25-26 hold the low 2 bits and bytes 27-34 the high 8 bits of the 10-bit
            // coordinates, in the order red x, red y, green x, green y, blue x, blue y, white x, white y.
            for (int i = 0; i < 8; i++)
            {
                // Bytes 25 and 26 each hold four 2-bit pairs, highest pair first: i = 0 uses bits
                // 7-6 of byte 25, i = 3 bits 1-0, and i = 4 bits 7-6 of byte 26.
                int lowBits = (data[25 + i / 4] >> (6 - 2 * (i % 4))) & 0x03;
                // e.g. byte 27 = 0xA0 (160) with low bits 01 gives 160 * 4 + 1 = 641.
                chromaticity[i] = (data[27 + i] << 2) | lowBits;
            }

            // Stored as text, e.g. 0x21 becomes "21".
            EstablishedTimings1 = data[35].ToString("X2");
            EstablishedTimings2 = data[36].ToString("X2");
            ManufacturerTimings = data[37].ToString("X2");

            for (int i = 0; i < standardTimings.Length; i++)
            {
                // Entry i takes bytes 38 + 2i and 39 + 2i, so the eight entries cover bytes 38-53.
                standardTimings[i] = new StandardTimingIdentification(data[38 + 2 * i], data[39 + 2 * i], validator);
                standardTimings[i].PropertyChanged += Item_PropertyChanged;
            }

            TimingDescriptors = new MoveableItemCollection<TimingDescriptorBase>("Descriptors");
            for (int i = 0; i < DescriptorCount; i++)
            {
                // Descriptor i starts at 54 + i * Length. Each slice is a separate copy, and its
                // type is read from the slice itself before it goes to the factory.
                byte[] descriptor = Slice(data, DescriptorStart + i * TimingDescriptorBase.Length, TimingDescriptorBase.Length);
                // Passing -1 appends, so the collection order matches the block order, which
                // FillBytes follows to write the descriptors back to the same slots.
                AddDescriptor(TimingDescriptorBase.Create(TimingDescriptorBase.GetBlockType(descriptor, 0), descriptor, readOnly, null, this, TimingDescriptors, validator), -1);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        internal byte Revision => revision;

        [DisplayName("Manufacturer Name (3 letters)")]
        [EdidPropertyOrder(0)]
        public string ManufacturerName
        {
            get { return manufacturerName; }
            set
            {
                // Upper-cased before the check, so "abc" is stored as "ABC"; FillBytes encodes
                // each letter as its distance from '@', which fits 5 bits only for upper-case
                // letters.
                value = value?.ToUpperInvariant();
                if (validator.ValidateAlphaString(value, 3, 3))
                {
                    manufacturerName = value;
                }
                FirePropertyChanged("ManufacturerName");
            }
        }

        [DisplayName("Product Code (4 hex digits)")]
        [EdidPropertyOrder(1)]
        public string ProductCode
        {
            get { return productCode; }
            set
            {
                value = value?.ToUpperInvariant();
                // Exactly four hex digits, upper-cased, so FillBytes can parse the text back with
                // NumberStyles.HexNumber.
                if (validator.ValidateHexString(value, 4, 4))
                {
                    productCode = value;
                }
                FirePropertyChanged("ProductCode");
            }
        }

        [DisplayName("Serial Number (8 hex digits)")]
        [EdidPropertyOrder(2)]
        public string SerialNumber
        {
            get { return serialNumber; }
            set
            {
                value = value?.ToUpperInvariant();
                if (validator.ValidateHexString(value, 8, 8))
                {
                    serialNumber = value;
                }
                FirePropertyChanged("SerialNumber");
            }
        }

        [DisplayName("Week of Manufacture")]
        [EdidPropertyOrder(3)]
        public WeekOfManufacture WeekOfManufacture
        {
            get { return weekOfManufacture; }
            set
            {
                if (validator.ValidateIsValidEnum((int)value, typeof(WeekOfManufacture)))
                {
                    weekOfManufacture = value;
                }
                FirePropertyChanged("WeekOfManufacture");
            }
        }

        [DisplayName("Year of Manufacture (1990-2245)")]
        [EdidPropertyOrder(4)]
        public string YearOfManufacture
        {
            get { return yearOfManufacture.ToString(); }
            set
            {
                // Only years 1990-2245 pass, so year - 1990 fits byte 17 in FillBytes.
                if (validator.ValidateMinMaxInt(value, 1990, 2245))
                {
                    yearOfManufacture = int.Parse(value);
                }
                FirePropertyChanged("YearOfManufacture");
            }
        }

        [DisplayName("EDID Version")]
        [EdidPropertyOrder(5)]
        public string VersionNumber => version.ToString();

        /// <summary>The revision within version 1, e.g. "3" for EDID 1.3; 3 and 4 are in use.</summary>
        [DisplayName("EDID Revision (3-4)")]
        [EdidPropertyOrder(6)]
        public string RevisionNumber
        {
            get { return revision.ToString(); }
            set
            {
                // Edits accept only 3 or 4, though the constructor keeps whatever byte 19 held.
                if (validator.ValidateMinMaxInt(value, 3, 4, 0, 255))
                {
                    revision = byte.Parse(value);
                    // Keeps the child in step, because BasicDisplayParameters.FillBytes forces the
                    // cm size for revision 3 and follows SizeAspectRatio otherwise.
                    BasicDisplayParameters.Revision = revision;
                }
                FirePropertyChanged("RevisionNumber");
            }
        }

        [DisplayName("Basic Display Parameters")]
        [EdidPropertyOrder(7)]
        public BasicDisplayParameters BasicDisplayParameters { get; }

        [DisplayName("Red x (0.000-0.999)"), EdidPropertyOrder(8)]
        public string RedX { get { return GetColor(0); } set { SetColor(0, value, "RedX"); } }

        [DisplayName("Red y (0.000-0.999)"), EdidPropertyOrder(9)]
        public string RedY { get { return GetColor(1); } set { SetColor(1, value, "RedY"); } }

        [DisplayName("Green x (0.000-0.999)"), EdidPropertyOrder(10)]
        public string GreenX { get { return GetColor(2); } set { SetColor(2, value, "GreenX"); } }

        [DisplayName("Green y (0.000-0.999)"), EdidPropertyOrder(11)]
        public string GreenY { get { return GetColor(3); } set { SetColor(3, value, "GreenY"); } }

        [DisplayName("Blue x (0.000-0.999)"), EdidPropertyOrder(12)]
        public string BlueX { get { return GetColor(4); } set { SetColor(4, value, "BlueX"); } }

        [DisplayName("Blue y (0.000-0.999)"), EdidPropertyOrder(13)]
        public string BlueY { get { return GetColor(5); } set { SetColor(5, value, "BlueY"); } }

        [DisplayName("White x (0.000-0.999)"), EdidPropertyOrder(14)]
        public string WhiteX { get { return GetColor(6); } set { SetColor(6, value, "WhiteX"); } }

        [DisplayName("White y (0.000-0.999)"), EdidPropertyOrder(15)]
        public string WhiteY { get { return GetColor(7); } set { SetColor(7, value, "WhiteY"); } }

        /// <summary>
        /// The conversion between the 10-bit value and its text is left to Edid's shared helpers.
        /// </summary>
        private string GetColor(int index) => Edid.GetStringFromColorValue(chromaticity[index]);

        private void SetColor(int index, string value, string propertyName)
        {
            // Accepts 0-0.999; the text is passed by ref with format F4, and the possibly
            // rewritten text is what gets converted.
            if (validator.ValidateMinMaxDouble(ref value, 0, 0.999, "F4"))
            {
                chromaticity[index] = Edid.GetValueFromColorString(value);
            }
            FirePropertyChanged(propertyName);
        }

        /// <summary>Byte 35: 720x400@70Hz (bit 7) ... 800x600@60Hz (bit 0).</summary>
        [DisplayName("Established Timings I (hex)")]
        [EdidPropertyOrder(16)]
        public string EstablishedTimings1
        {
            get { return establishedTimings1; }
            set { SetHexByte(ref establishedTimings1, value, "EstablishedTimings1"); }
        }

        /// <summary>Byte 36: 800x600@72Hz (bit 7) ... 1280x1024@75Hz (bit 0).</summary>
        [DisplayName("Established Timings II (hex)")]
        [EdidPropertyOrder(17)]
        public string EstablishedTimings2
        {
            get { return establishedTimings2; }
            set { SetHexByte(ref establishedTimings2, value, "EstablishedTimings2"); }
        }

        /// <summary>Byte 37: 1152x870@75Hz (bit 7) and the manufacturer's timings.</summary>
        [DisplayName("Manufacturer's Timings (hex)")]
        [EdidPropertyOrder(18)]
        public string ManufacturerTimings
        {
            get { return manufacturerTimings; }
            set { SetHexByte(ref manufacturerTimings, value, "ManufacturerTimings"); }
        }

        /// <summary>
        /// Shared by the three timing bytes: upper-cases the text, requires exactly two hex digits
        /// and stores through ref into the chosen field.
        /// </summary>
        private void SetHexByte(ref string field, string value, string propertyName)
        {
            value = value?.ToUpperInvariant();
            if (validator.ValidateHexString(value, 2, 2))
            {
                field = value;
            }
            FirePropertyChanged(propertyName);
        }

        [DisplayName("Standard Timing Identification 1"), EdidPropertyOrder(19)]
        public StandardTimingIdentification StandardTimingIdentification1 => standardTimings[0];

        [DisplayName("Standard Timing Identification 2"), EdidPropertyOrder(20)]
        public StandardTimingIdentification StandardTimingIdentification2 => standardTimings[1];

        [DisplayName("Standard Timing Identification 3"), EdidPropertyOrder(21)]
        public StandardTimingIdentification StandardTimingIdentification3 => standardTimings[2];

        [DisplayName("Standard Timing Identification 4"), EdidPropertyOrder(22)]
        public StandardTimingIdentification StandardTimingIdentification4 => standardTimings[3];

        [DisplayName("Standard Timing Identification 5"), EdidPropertyOrder(23)]
        public StandardTimingIdentification StandardTimingIdentification5 => standardTimings[4];

        [DisplayName("Standard Timing Identification 6"), EdidPropertyOrder(24)]
        public StandardTimingIdentification StandardTimingIdentification6 => standardTimings[5];

        [DisplayName("Standard Timing Identification 7"), EdidPropertyOrder(25)]
        public StandardTimingIdentification StandardTimingIdentification7 => standardTimings[6];

        [DisplayName("Standard Timing Identification 8"), EdidPropertyOrder(26)]
        public StandardTimingIdentification StandardTimingIdentification8 => standardTimings[7];

        /// <summary>The four descriptors at bytes 54-125; they can be moved and replaced, not deleted.</summary>
        [DisplayName("Descriptors")]
        [EdidPropertyOrder(27)]
        public MoveableItemCollection<TimingDescriptorBase> TimingDescriptors { get; }

        /// <summary>
        /// Taken live from the owning Edid rather than from byte 126, so FillBytes writes the
        /// current number of extension blocks.
        /// </summary>
        [DisplayName("Extension Blocks")]
        [EdidPropertyOrder(28)]
        public int ExtensionBlockCount => edid.TimingExtensionBlocks.Count;

        /// <summary>
        /// A negative index appends, any other index replaces the item at that position; either way
        /// the block starts forwarding the descriptor's change events.
        /// </summary>
        private void AddDescriptor(TimingDescriptorBase descriptor, int index)
        {
            if (index < 0)
            {
                TimingDescriptors.Add(descriptor);
            }
            else
            {
                TimingDescriptors[index] = descriptor;
            }
            descriptor.PropertyChanged += Item_PropertyChanged;
        }

        public bool CanReplaceWith(TimingDescriptorBase td, TimingDescriptorBlockType desiredBlockType)
        {
            // Refused for a read-only block, and when the descriptor already has the requested
            // type.
            return !readOnly && td.BlockType != desiredBlockType;
        }

        public void ReplaceTimingDescriptor(TimingDescriptorBase timingDescriptorToReplace, TimingDescriptorBlockType desiredBlockType)
        {
            // Position of the old descriptor, so the new one takes its slot in the block.
            int index = TimingDescriptors.IndexOf(timingDescriptorToReplace);
            // A new descriptor of the desired type is created with no source bytes and put in the
            // old one's slot.
            AddDescriptor(TimingDescriptorBase.Create(desiredBlockType, null, readOnly, null, this, TimingDescriptors, validator), index);
            // Disposed only after the replacement is already in the collection.
            timingDescriptorToReplace.Dispose();
            FirePropertyChanged("TimingDescriptors");
        }

        internal void FillBytes(EdidBytes data)
        {
            for (int i = 0; i < Header.Length; i++)
            {
                data[i] = Header[i];
            }
            // Reverses the constructor: "DEF" gives 4 << 10 | 5 << 5 | 6 = 0x10A6, written
            // big-endian as 0x10 then 0xA6.
            int id = ((manufacturerName[0] - '@') << 10) | ((manufacturerName[1] - '@') << 5) | (manufacturerName[2] - '@');
            data[8] = (byte)(id >> 8);
            data[9] = (byte)id;
            // Written low byte first: "1234" puts 0x34 in byte 10 and 0x12 in byte 11.
            int product = int.Parse(productCode, NumberStyles.HexNumber);
            data[10] = (byte)product;
            data[11] = (byte)(product >> 8);
            uint serial = uint.Parse(serialNumber, NumberStyles.HexNumber);
            // Low byte first, whatever the machine's byte order.
            for (int i = 0; i < 4; i++)
            {
                data[12 + i] = (byte)(serial >> (8 * i));
            }
            data[16] = (byte)weekOfManufacture;
            data[17] = (byte)(yearOfManufacture - 1990);
            data[18] = version;
            data[19] = revision;

            BasicDisplayParameters.FillBytes(data, 20);

            // Cleared first because the loop ORs each 2-bit pair into these bytes; otherwise
            // whatever they held before would mix in.
            data[25] = 0;
            data[26] = 0;
            for (int i = 0; i < 8; i++)
            {
                // e.g. 641 puts 01 into bits 7-6 of byte 25 and 160 into byte 27.
                data[25 + i / 4] |= (byte)((chromaticity[i] & 0x03) << (6 - 2 * (i % 4)));
                data[27 + i] = (byte)(chromaticity[i] >> 2);
            }

            // The hex text is parsed back to the raw byte.
            data[35] = byte.Parse(establishedTimings1, NumberStyles.HexNumber);
            data[36] = byte.Parse(establishedTimings2, NumberStyles.HexNumber);
            data[37] = byte.Parse(manufacturerTimings, NumberStyles.HexNumber);

            for (int i = 0; i < standardTimings.Length; i++)
            {
                // Each entry writes its two bytes at the offsets it was read from.
                standardTimings[i].FillBytes(data, 38 + 2 * i, 39 + 2 * i);
            }

            // Descriptors are written in collection order, so moving one in the collection moves
            // it to another slot in the block.
            int index = DescriptorStart;
            foreach (TimingDescriptorBase descriptor in TimingDescriptors)
            {
                descriptor.FillBytes(data, index);
                index += TimingDescriptorBase.Length;
            }

            // Byte 126 gets the live extension count.
            data[126] = (byte)ExtensionBlockCount;
            // Written last, so the checksum covers every byte set above.
            data.WriteChecksum(0);
        }

        /// <summary>
        /// Returns an independent copy of count bytes from start; Array.Copy throws if the range
        /// runs past the end of data.
        /// </summary>
        internal static byte[] Slice(byte[] data, int start, int count)
        {
            var slice = new byte[count];
            Array.Copy(data, start, slice, 0, count);
            return slice;
        }

        /// <summary>
        /// Re-raises a child's event from this block with the child's property name unchanged, e.g.
        /// a change of Gamma arrives here as "Gamma".
        /// </summary>
        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            FirePropertyChanged(e.PropertyName);
        }

        private void FirePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public override string ToString() => string.Empty;

        /// <summary>
        /// Detaches from the children so they no longer call into this block, disposes the
        /// descriptors, and finally drops this block's own subscribers.
        /// </summary>
        public void Dispose()
        {
            BasicDisplayParameters.PropertyChanged -= Item_PropertyChanged;
            foreach (StandardTimingIdentification timing in standardTimings)
            {
                timing.PropertyChanged -= Item_PropertyChanged;
            }
            foreach (TimingDescriptorBase descriptor in TimingDescriptors)
            {
                descriptor.Dispose();
            }
            PropertyChanged = null;
        }
    }
}
