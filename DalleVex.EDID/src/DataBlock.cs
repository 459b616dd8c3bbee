/*
 * Models three CEA data blocks of an EDID as editable objects, plus a value type for the HDMI
 * physical address. Each block constructor takes either raw block bytes or null. With bytes, it
 * decodes flag bits and bit fields into properties; with null, it leaves the block empty, though
 * VideoCapabilityDataBlock first applies its defaults. FillBytes later packs the same fields back
 * into an EdidBytes buffer at matching bit positions, starting with the header byte from
 * GetBlockInfoByte. Setters raise a change notification; the video capability setters store and
 * notify only after the shared IEdidValidator accepts the value. HdmiPhysicalAddress parses,
 * formats, compares and steps the four-nibble a.b.c.d address.
 */
using System;
using System.Collections;
using System.Text;
using System.ComponentModel;
using DalleVex.Core;


namespace DalleVex.EDID
{
    /// <summary>
    /// Keeps one flag per speaker position, taken from a single payload byte: bits 0 to 6 map to
    /// the seven properties. Bit 7 is never read, and FillBytes always writes it as 0.
    /// </summary>
    internal class SpeakerAllocationDataBlock:DataBlock
    {
        /// <summary>
        /// Backing fields for the seven speaker flags; the constructor and FillBytes both go
        /// through the properties, so a decoded flag also raises a change notification.
        /// </summary>
        private bool rearLeftCenter_RearRightCenter;
        private bool frontLeftCenter_FrontRightCenter;
        private bool rearCenter;
        private bool rearLeft_RearRight;
        private bool frontCenter;
        private bool lfe;
        private bool frontLeft_FrontRight;

        /// <summary>
        /// Hidden from property grids by Browsable(false); it is a static size figure, not an
        /// editable field of the block.
        /// </summary>
        [Browsable(false)]
        static public int MinRequiredBytes
        {
            get { return 3; }
        }

        public SpeakerAllocationDataBlock(byte[] data, DeleteMeDelegate<DataBlock> deleteMeDelegate, IMoveableItemCollection<DataBlock> parentCollection)
            : base(DataBlockType.SpeakerAllocation, deleteMeDelegate, parentCollection)
        {
            // A null array skips decoding, so every flag keeps its default false; otherwise
            // data[0] must exist, or indexing throws.
            if (data != null)
            {
                // BitArray indexes a byte from its least significant bit, so index 0 has value 1
                // and index 6 has value 64. For data[0] = 0x0B (binary 0000 1011), FL/FR, LFE and
                // RL/RR come out true and the rest false.
                BitArray blockTypeByte = new BitArray(new byte[]{data[0]});
                RearLeftCenter_RearRightCenter = blockTypeByte[6];
                FrontLeftCenter_FrontRightCenter = blockTypeByte[5];
                RearCenter = blockTypeByte[4];
                RearLeft_RearRight = blockTypeByte[3];
                FrontCenter = blockTypeByte[2];
                LFE = blockTypeByte[1];
                FrontLeft_FrontRight = blockTypeByte[0];
            }
        }

        /// <summary>
        /// Order numbers 0 to 6 list the flags from bit 6 down to bit 0, the same order the
        /// constructor and FillBytes walk them.
        /// </summary>
        [DisplayName("Rear Left Center/Rear Right Center (RLC/RRC)"), EdidPropertyOrder(0)]
        public bool RearLeftCenter_RearRightCenter
        {
            get
            {
                return rearLeftCenter_RearRightCenter;
            }
            set
            {
                rearLeftCenter_RearRightCenter = value;
                // The notification string must match the property name exactly, since listeners
                // keyed by property name compare against it.
                FirePropertyChanged("RearLeftCenter_RearRightCenter");
            }
        }

        [DisplayName("Front Left Center/Front Right Center (FLC/FRC)"), EdidPropertyOrder(1)]
        public bool FrontLeftCenter_FrontRightCenter
        {
            get
            {
                return frontLeftCenter_FrontRightCenter;
            }
            set
            {
                frontLeftCenter_FrontRightCenter = value;
                FirePropertyChanged("FrontLeftCenter_FrontRightCenter");
            }
        }

        [DisplayName("Rear Center (RC)"), EdidPropertyOrder(2)]
        public bool RearCenter
        {
            get
            {
                return rearCenter;
            }
            set
            {
                rearCenter = value;
                FirePropertyChanged("RearCenter");
            }
        }

        [DisplayName("Rear Left/Rear Right (RL/RR)"), EdidPropertyOrder(3)]
        public bool RearLeft_RearRight
        {
            get
            {
                return rearLeft_RearRight;
            }
            set
            {
                rearLeft_RearRight = value;
                FirePropertyChanged("RearLeft_RearRight");
            }
        }

        [DisplayName("Front Center (FC)"), EdidPropertyOrder(4)]
        public bool FrontCenter
        {
            get
            {
                return frontCenter;
            }
            set
            {
                frontCenter = value;
                FirePropertyChanged("FrontCenter");
            }
        }

        [DisplayName("Low Frequency Effect (LFE)"), EdidPropertyOrder(5)]
        public bool LFE
        {
            get
            {
                return lfe;
            }
            set
            {
                lfe = value;
                FirePropertyChanged("LFE");
            }
        }

        [DisplayName("Front Left/Front Right (FL/FR)"), EdidPropertyOrder(6)]
        public bool FrontLeft_FrontRight
        {
            get
            {
                return frontLeft_FrontRight;
            }
            set
            {
                frontLeft_FrontRight = value;
                FirePropertyChanged("FrontLeft_FrontRight");
            }
        }

        /// <summary>
        /// Writes two bytes: the header from the base class at blockStartIndex, then the packed
        /// flag byte right after it.
        /// </summary>
        internal override void FillBytes(EdidBytes data, int blockStartIndex)
        {
            data[blockStartIndex] = GetBlockInfoByte();
            blockStartIndex += 1;
            byte specData = 0; ;
            // The masks mirror the BitArray indexes read in the constructor, 64 for bit 6 down to
            // 1 for bit 0. For example, FL/FR, LFE and FC set give 1|2|4 = 0x07.
            if (RearLeftCenter_RearRightCenter) specData |= 64;
            if (FrontLeftCenter_FrontRightCenter) specData |= 32;
            if (RearCenter) specData |= 16;
            if (RearLeft_RearRight) specData |= 8;
            if (FrontCenter) specData |= 4;
            if (LFE) specData |= 2;
            if (FrontLeft_FrontRight) specData |= 1;
            data[blockStartIndex] = specData;
        }

        /// <summary>
        /// Fixed; it does not depend on which flags are set.
        /// </summary>
        public override Byte Length
        {
            get
            {
                return 3;
            }
        }

        /// <summary>
        /// The display name comes from ResourceService by key rather than from the class name.
        /// </summary>
        public override string ItemName
        {
            get
            {
                return ResourceService.GetString(ResourceString.SpeakerAllocationDataBlock);
            }
        }

        /// <summary>
        /// Returns an empty string instead of the type name that object.ToString would give.
        /// </summary>
        public override string ToString()
        {
            return "";
        }
    }

    /// <summary>
    /// Base for blocks sent under the extended tag. The base block type passed up is always
    /// UseExtendedTag, and the specific kind lives in extendedBlockTag, which each subclass writes
    /// as the byte after the header in FillBytes.
    /// </summary>
    internal abstract class ExtendedDataBlock : DataBlock
    {
        /// <summary>
        /// Set once in the constructor and never changed, so a block's extended kind is fixed for
        /// its lifetime.
        /// </summary>
        private readonly ExtendedBlockTag extendedBlockTag;

        protected ExtendedDataBlock(ExtendedBlockTag extendedBlockTag, DeleteMeDelegate<DataBlock> deleteMeDelegate, IMoveableItemCollection<DataBlock> parentCollection)
            : base(DataBlockType.UseExtendedTag, deleteMeDelegate, parentCollection)
        {
            this.extendedBlockTag = extendedBlockTag;
        }

        [Browsable(false)]
        public ExtendedBlockTag ExtendedBlockTag
        {
            get { return extendedBlockTag; }
        }
    }

    /// <summary>
    /// Reads two payload bytes, starting at data[1]; data[0] is not read. Bits 0 and 1 of data[1]
    /// hold the xvYCC601 and xvYCC709 flags, and bits 0 to 2 of data[2] hold metadata profiles MD0
    /// to MD2. All other bits are dropped on read and written back as zero.
    /// </summary>
    internal class ColorimetryDataBlock:ExtendedDataBlock
    {
        private bool supports601;
        private bool supports709;
        private bool md0;
        private bool md1;
        private bool md2;
        [Browsable(false)]
        static public int MinRequiredBytes
        {
            get { return 4; }
        }

        public ColorimetryDataBlock(byte[] data, DeleteMeDelegate<DataBlock> deleteMeDelegate, IMoveableItemCollection<DataBlock> parentCollection)
            :base(ExtendedBlockTag.Colorimetry, deleteMeDelegate, parentCollection)
        {
            // With null, all five flags stay false; otherwise the array needs at least three
            // entries, since index 2 is read.
            if (data == null) return;

            // Example: data[1] = 0x03 sets both xvYCC flags, and data[2] = 0x05 sets Md0 and Md2
            // while Md1 stays false.
            Supports601 = (data[1] & 0x01) != 0;
            Supports709 = (data[1] & 0x02) != 0;
            Md0 = (data[2] & 0x01) != 0;
            Md1 = (data[2] & 0x02) != 0;
            Md2 = (data[2] & 0x04) != 0;
        }

        /// <summary>
        /// Writes four consecutive bytes: the header, the Colorimetry tag value 0x05, the xvYCC
        /// flags, then the metadata flags. For example, Supports709 with Md0 gives 0x02 and then
        /// 0x01 after the tag.
        /// </summary>
        internal override void FillBytes(EdidBytes data, int blockStartIndex)
        {
            data[blockStartIndex] = GetBlockInfoByte();
            blockStartIndex += 1;
            data[blockStartIndex] = (byte)this.ExtendedBlockTag;
            blockStartIndex += 1;

            byte colorData = 0x00;

            if (Supports601) colorData |= 0x01;
            if (Supports709) colorData |= 0x02;

            data[blockStartIndex] = colorData;

            blockStartIndex += 1;

            // The byte is reset here so the xvYCC bits do not carry into the metadata byte.
            colorData = 0x00;
            if (Md0) colorData |= 0x01;
            if (Md1) colorData |= 0x02;
            if (Md2) colorData |= 0x04;

            data[blockStartIndex] = colorData;
        }

        public override Byte Length
        {
            get
            {
                return 3;
            }
        }

        public override string ItemName
        {
            get
            {
                return ResourceService.GetString(ResourceString.ColorimetryDataBlock);
            }
        }

        [DisplayName("Supports Standard Definition Colorimetry IEC 61966-2-4 (xvYcc601)"), EdidPropertyOrder(0)]
        public bool Supports601
        {
            get
            {
                return supports601;
            }
            set
            {
                supports601 = value;
                FirePropertyChanged("Supports601");
            }
        }
        [DisplayName("Supports High Definition Colorimetry IEC 61966-2-4 (xvYcc709)"), EdidPropertyOrder(1)]
        public bool Supports709
        {
            get
            {
                return supports709;
            }
            set
            {
                supports709 = value;
                FirePropertyChanged("Supports709");
            }
        }
        [DisplayName("Metadata Profile MD0"), EdidPropertyOrder(2)]
        public bool Md0
        {
            get
            {
                return md0;
            }
            set
            {
                md0 = value;
                FirePropertyChanged("Md0");
            }
        }
        [DisplayName("Metadata Profile MD1"), EdidPropertyOrder(3)]
        public bool Md1
        {
            get
            {
                return md1;
            }
            set
            {
                md1 = value;
                FirePropertyChanged("Md1");
            }
        }
        [DisplayName("Metadata Profile MD2"), EdidPropertyOrder(4)]
        public bool Md2
        {
            get
            {
                return md2;
            }
            set
            {
                md2 = value;
                FirePropertyChanged("Md2");
            }
        }

        public override string ToString()
        {
            return "";
        }
    }

    /// <summary>
    /// Packs four two-bit fields into one payload byte, read from data[1]. Each of its enums has
    /// exactly four members numbered 0 to 3, so every decoded field value is a named member.
    /// </summary>
    internal class VideoCapabilityDataBlock:ExtendedDataBlock
    {
        /// <summary>
        /// Every property setter calls this validator, so it has to be non-null before any property
        /// is set.
        /// </summary>
        private readonly IEdidValidator validator;

        /// <summary>
        /// Backing fields read directly by FillBytes; because the setters gate them, they only hold
        /// values the validator accepted.
        /// </summary>
        private VideoCapabilityQuantization quantization;

        private VideoCapabilityPTScanBehavior ptScanBehavior;

        private VideoCapabilityITScanBehavior itScanBehavior;

        private VideoCapabilityCEScanBehavior ceScanBehavior;

        [Browsable(false)]
        static public int MinRequiredBytes
        {
            get { return 3; }
        }

        public VideoCapabilityDataBlock(byte[] data, DeleteMeDelegate<DataBlock> deleteMeDelegate, IMoveableItemCollection<DataBlock> parentCollection, IEdidValidator validator):base(ExtendedBlockTag.VideoCapability, deleteMeDelegate, parentCollection)
        {
            // Assigned first because the default setup and decoding below run after it, and the
            // setters they reach call the validator.
            this.validator = validator;
            // Runs before the null check, so defaults apply whether or not data is supplied.
            EdidDataInitializer.SetPropertiesToDefaults(this);
            if(data == null) return;

            // Bits 7-6, 5-4, 3-2 and 1-0 are masked and shifted down to 0..3. For example, 0x4B
            // (01 00 10 11) gives Reserved, NoData, AlwaysOverscanned and AlwaysUnderscanned.
            int qVal = (data[1] & 0xC0) >> 6;
            Quantization = (VideoCapabilityQuantization)qVal;
            int ptsVal = (data[1] & 0x30) >> 4;
            PTScanBehavior = (VideoCapabilityPTScanBehavior)ptsVal;
            int itsVal = (data[1] & 0x0C) >> 2;
            ITScanBehavior = (VideoCapabilityITScanBehavior)itsVal;
            int cesVal = (data[1] & 0x03);
            CEScanBehavior = (VideoCapabilityCEScanBehavior)cesVal;
        }

        /// <summary>
        /// Writes three bytes: the header, the VideoCapability tag value 0x00, and the packed
        /// capability byte.
        /// </summary>
        internal override void FillBytes(EdidBytes data, int blockStartIndex)
        {
            data[blockStartIndex] = GetBlockInfoByte();
            blockStartIndex += 1;

            data[blockStartIndex] = (byte)this.ExtendedBlockTag;
            blockStartIndex += 1;

            // Each field is shifted back to where the constructor reads it. Reserved(1)<<6 |
            // NoData(0)<<4 | AlwaysOverscanned(2)<<2 | AlwaysUnderscanned(3) gives 64+8+3 = 0x4B,
            // so decode and encode round-trip.
            byte capData = (byte)(((byte)quantization) << 6);
            capData |= (byte)(((byte)ptScanBehavior) << 4);
            capData |= (byte)(((byte)itScanBehavior) << 2);
            capData |= (byte)ceScanBehavior;
            data[blockStartIndex] = capData;
        }

        public override Byte Length
        {
            get
            {
                return 2;
            }
        }

        public override string ItemName
        {
            get
            {
                return ResourceService.GetString(ResourceString.VideoCapabilityDataBlock);
            }
        }

        public override string ToString()
        {
            return "";
        }

        [DisplayName("Video Capability Quantization"), DefaultValue(VideoCapabilityQuantization.NoData), EdidPropertyOrder(0)]
        public VideoCapabilityQuantization Quantization
        {
            // Stores and notifies only when the validator accepts the value as a defined member of
            // the enum; otherwise the previous value stays and no notification is raised. The
            // other three setters follow the same rule.
            set
            {
                if (validator.ValidateIsValidEnum((int)value, typeof(VideoCapabilityQuantization)))
                {
                    quantization = value;
                    FirePropertyChanged("Quantization");
                }
            }
            get
            {
                return quantization;
            }
        }

        [DisplayName("PT Scan Behavior"), DefaultValue(VideoCapabilityPTScanBehavior.NoData), EdidPropertyOrder(1)]
        public VideoCapabilityPTScanBehavior PTScanBehavior
        {
            set
            {
                if (validator.ValidateIsValidEnum((int)value, typeof(VideoCapabilityPTScanBehavior)))
                {
                    ptScanBehavior = value;
                    FirePropertyChanged("PTScanBehavior");
                }
            }
            get
            {
                return ptScanBehavior;
            }
        }

        [DisplayName("IT Scan Behavior"), DefaultValue(VideoCapabilityITScanBehavior.ITVideoFormatsNotSupported), EdidPropertyOrder(2)]
        public VideoCapabilityITScanBehavior ITScanBehavior
        {
            set
            {
                if (validator.ValidateIsValidEnum((int)value, typeof(VideoCapabilityITScanBehavior)))
                {
                    itScanBehavior = value;
                    FirePropertyChanged("ITScanBehavior");
                }
            }
            get
            {
                return itScanBehavior;
            }
        }
        [DisplayName("CE Scan Behavior"), DefaultValue(VideoCapabilityCEScanBehavior.CEVideoFormatsNotSupported), EdidPropertyOrder(3)]
        public VideoCapabilityCEScanBehavior CEScanBehavior
        {
            set
            {
                if (validator.ValidateIsValidEnum((int)value, typeof(VideoCapabilityCEScanBehavior)))
                {
                    ceScanBehavior = value;
                    FirePropertyChanged("CEScanBehavior");
                }
            }
            get
            {
                return ceScanBehavior;
            }
        }
    }

    /// <summary>
    /// An immutable 16-bit HDMI physical address split into four nibbles a.b.c.d, most significant
    /// first. ImmutableObject(true) tells property grids not to edit its properties.
    /// </summary>
    [ImmutableObject(true)]
    public class HdmiPhysicalAddress
    {
        public int Address { get; }

        public string AddressString => ToString();

        /// <summary>
        /// For 0x12AF, AddressLow is 0xAF (nibbles c.d) and AddressHigh is 0x12 (nibbles a.b).
        /// </summary>
        public byte AddressLow
        {
            get
            {
                return (byte)(Address & 0x00FF);
            }
        }

        public byte AddressHigh
        {
            get
            {
                return (byte)((Address & 0xFF00) >> 8);
            }
        }

        public HdmiPhysicalAddress(string physAddrString)
        {
            string [] addrParts = physAddrString.Split(new char[] { '.' });
            if (addrParts.Length != 4)
                throw new FormatException("invalid physical address format.");

            Address = 0;
            for (int dp = 0; dp < 4; dp++)
            {
                int hexVal;
                if (addrParts[dp].Length == 1 && int.TryParse(addrParts[dp], System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.InvariantCulture, out hexVal))
                {
                    Address |= ((hexVal & 0x0F) << ((3-dp)*4));
                }
                else
                {
                    throw new FormatException("invalid physical address format.");
                }
            }
        }
        public HdmiPhysicalAddress(int addr)
        {
            // Accepts 0 through 0xFFFF; any bit above the low 16 throws. That includes every
            // negative value, whose sign-extended high bits survive the mask.
            if ((addr & 0xFFFF0000) != 0) throw new ArgumentOutOfRangeException("addr", addr, "physical address must be between 0 and 0x00010000");
            Address = addr;
        }
        /// <summary>
        /// Two bytes combine into a value that always fits 16 bits, so the range check in the int
        /// constructor cannot fail.
        /// </summary>
        public HdmiPhysicalAddress(byte addrHi, byte addrLo) : this((UInt16)((addrHi << 8) | addrLo))
        {
        }

        public HdmiPhysicalAddress NextUpstreamAddress()
        {
            byte addrHi = AddressHigh;
            byte addrLo = AddressLow;
            if ((AddressHigh & 0xF0) == 0) 
                addrHi = 0x10;
            else if ((AddressHigh & 0x0F) == 0)
                addrHi = (byte)((AddressHigh & 0xF0)|0x01);
            else if ((AddressLow & 0xF0) == 0)
                addrLo = 0x10;
            else if ((AddressLow & 0x0F) == 0)
                addrLo = (byte)((AddressLow & 0xF0)|0x01);
            return new HdmiPhysicalAddress(addrHi, addrLo); ;
        }
       
        /// <summary>
        /// Formats each nibble as one lowercase hex digit, so 0x12AF prints as "1.2.a.f", which the
        /// string constructor parses back to the same value.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0:x}.{1:x}.{2:x}.{3:x}", (Address & 0xF000) >> 12, (Address & 0x0F00) >> 8, (Address & 0x00F0) >> 4, Address & 0x000F);
        }

        /// <summary>
        /// Value equality: two instances are equal when their Address values match, regardless of
        /// how each was constructed.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is HdmiPhysicalAddress other)
                return Equals(other);
            return false;
        }

        public bool Equals(HdmiPhysicalAddress other)
        {
            return other != null && Address == other.Address;
        }

        /// <summary>
        /// Returns Address itself, so equal addresses always hash alike and distinct 16-bit
        /// addresses never collide.
        /// </summary>
        public override int GetHashCode()
        {
            return Address;
        }
    }
}
