/*
 * Turns the 128-byte CEA extension into editable child objects and back. The constructor reads the
 * flag byte through validated setters, then walks the data block headers up to offset d and the
 * descriptors after it, wiring each child's PropertyChanged to this block so edits surface here
 * under the child's property name. Add and replace calls check ReadOnly and the free byte count
 * before creating children, and delete calls remove and dispose them. FillBytes writes data blocks
 * first, derives d from where they end, writes the descriptors after them and finishes with the
 * checksum.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DalleVex.API;

namespace DalleVex.EDID
{
    /// <summary>
    /// A CEA-861 timing extension block: tag 0x02, revision, the offset d of the first detailed
    /// timing, the support flags with the count of native timings, the data blocks from byte 4 up to
    /// d, the detailed timing descriptors from d on, zero padding and the checksum in byte 127.
    /// </summary>
    [TypeConverter(typeof(EdidSortedExpandableObjectConverter))]
    public class TimingExtensionBlock : INotifyPropertyChanged, IDisposable, IAddDataBlock, IAddTimingDescriptor, IReplaceableDTDParent
    {
        public const byte Tag = 0x02;
        private const int FirstDataBlockIndex = 4;
        /// <summary>
        /// The last byte of the block; no data block or descriptor may reach it.
        /// </summary>
        private const int ChecksumIndex = EdidBytes.BlockLength - 1;

        private readonly Edid edid;
        private readonly IEdidValidator validator;
        private int revision;
        private bool underscan;
        private bool basicAudio;
        private bool yCbCr444;
        private bool yCbCr422;
        private int nativeDetailedTimings;

        internal TimingExtensionBlock(byte[] data, Edid edid, bool readOnly, IEdidValidator validator)
        {
            this.edid = edid;
            this.validator = validator;
            // Set before any child is built, since each descriptor receives the same read-only
            // flag.
            ReadOnly = readOnly;
            // A wrong tag throws before any data is parsed.
            if (data[0] != Tag)
            {
                throw APError.EdidIllegalBlockType.MakeException();
            }

            // A byte always lies between 0 and 255, so the revision never fails here; 0, or 4 and
            // above, pass with a warning.
            Revision = data[1].ToString();
            Underscan = (data[3] & 0x80) != 0;
            BasicAudio = (data[3] & 0x40) != 0;
            YCbCr444 = (data[3] & 0x20) != 0;
            YCbCr422 = (data[3] & 0x10) != 0;
            // The low nibble counts the native detailed timings and is always 0 to 15.
            NativeDetailedTimings = (data[3] & 0x0F).ToString();

            // Created before the d = 0 return, so both collections exist even for an empty block.
            DataBlocks = new MoveableItemCollection<DataBlock>("Data Blocks");
            TimingDescriptors = new MoveableItemCollection<TimingDescriptorBase>("Detailed Timing Descriptors");

            // d = 0: neither data blocks nor descriptors.
            int d = data[2];
            if (d == 0)
            {
                return;
            }
            // d must lie between 4 and the checksum index; 1 to 3 would point into the header, and
            // anything past the checksum leaves no room.
            if (d < FirstDataBlockIndex || d > ChecksumIndex)
            {
                throw APError.EdidBlockDoesNotFit.MakeException();
            }
            int index = FirstDataBlockIndex;
            while (index < d)
            {
                // Each header byte holds the block type in bits 7-5 and the payload length, 0 to
                // 31, in bits 4-0. For example, 0x47 at index 4 is type 2 with 7 payload bytes at
                // 5-11, and the next header sits at 12.
                int length = data[index] & 0x1F;
                // A block that would run past d throws, rejecting the whole extension rather than
                // cutting the block short.
                if (index + 1 + length > d)
                {
                    throw APError.EdidBlockDoesNotFit.MakeException();
                }
                AddDataBlock(CreateDataBlock((DataBlockType)(data[index] >> 5), EdidBaseBlock.Slice(data, index + 1, length)));
                index += 1 + length;
            }
            // Descriptors follow until one starts with a zero pixel clock or the padding begins.
            for (index = d; index + TimingDescriptorBase.Length <= ChecksumIndex && (data[index] != 0 || data[index + 1] != 0); index += TimingDescriptorBase.Length)
            {
                byte[] descriptor = EdidBaseBlock.Slice(data, index, TimingDescriptorBase.Length);
                // The type is read from the descriptor's own bytes, and -1 appends, keeping the
                // order of the bytes.
                AddDescriptor(TimingDescriptorBase.Create(TimingDescriptorBase.GetBlockType(descriptor, 0), descriptor, readOnly, DeleteTimingDescriptor, this, TimingDescriptors, validator), -1);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [Browsable(false)]
        public bool ReadOnly { get; }

        /// <summary>The revision of the EDID that holds this block (its base block's).</summary>
        internal int EdidRevision => edid.Block0.Revision;

        [DisplayName("CEA Extension Revision (1-3)")]
        [EdidPropertyOrder(0)]
        public string Revision
        {
            get { return revision.ToString(); }
            set
            {
                // 1 to 3 is legal and 0 to 255 can be stored: "4" passes with a warning, "256"
                // fails.
                if (validator.ValidateMinMaxInt(value, 1, 3, 0, 255))
                {
                    revision = int.Parse(value);
                }
                FirePropertyChanged("Revision");
            }
        }

        [DisplayName("Underscans IT Formats By Default")]
        [EdidPropertyOrder(1)]
        public bool Underscan
        {
            get { return underscan; }
            set { underscan = value; FirePropertyChanged("Underscan"); }
        }

        [DisplayName("Supports Basic Audio")]
        [EdidPropertyOrder(2)]
        public bool BasicAudio
        {
            get { return basicAudio; }
            set { basicAudio = value; FirePropertyChanged("BasicAudio"); }
        }

        [DisplayName("Supports YCbCr 4:4:4")]
        [EdidPropertyOrder(3)]
        public bool YCbCr444
        {
            get { return yCbCr444; }
            set { yCbCr444 = value; FirePropertyChanged("YCbCr444"); }
        }

        [DisplayName("Supports YCbCr 4:2:2")]
        [EdidPropertyOrder(4)]
        public bool YCbCr422
        {
            get { return yCbCr422; }
            set { yCbCr422 = value; FirePropertyChanged("YCbCr422"); }
        }

        [DisplayName("Native Detailed Timings (0-15)")]
        [EdidPropertyOrder(5)]
        public string NativeDetailedTimings
        {
            get { return nativeDetailedTimings.ToString(); }
            set
            {
                // Only 0 to 15 fit the four low bits of byte 3; anything else is refused.
                if (validator.ValidateMinMaxInt(value, 0, 15))
                {
                    nativeDetailedTimings = int.Parse(value);
                }
                FirePropertyChanged("NativeDetailedTimings");
            }
        }

        [DisplayName("Data Blocks")]
        [EdidPropertyOrder(6)]
        public MoveableItemCollection<DataBlock> DataBlocks { get; }

        [DisplayName("Detailed Timing Descriptors")]
        [EdidPropertyOrder(7)]
        public MoveableItemCollection<TimingDescriptorBase> TimingDescriptors { get; }

        /// <summary>The bytes still free between the last descriptor and the checksum.</summary>
        public int GetAvailableBytes()
        {
            // The area from byte 4 up to the checksum holds 123 bytes. Each data block takes one
            // header byte plus its Length, and each descriptor takes TimingDescriptorBase.Length.
            // For example, one video block with 5 codes and no descriptors leaves 123 - 6 = 117.
            return ChecksumIndex - FirstDataBlockIndex - DataBlocks.Sum(b => 1 + b.Length) - TimingDescriptors.Count * TimingDescriptorBase.Length;
        }

        public bool AreBytesAvailable(int count) => GetAvailableBytes() >= count;

        /// <summary>
        /// True when a block of the type is held; with an extended tag other than None, one with that tag.
        /// </summary>
        public bool HasDataBlockOfType(DataBlockType blockType, ExtendedBlockTag extendedBlockTag)
        {
            // For a block that is not an ExtendedDataBlock the cast gives null, which never equals
            // a tag, so only the None case can match it.
            return DataBlocks.Any(b => b.BlockType == blockType &&
                (extendedBlockTag == ExtendedBlockTag.None || (b as ExtendedDataBlock)?.ExtendedBlockTag == extendedBlockTag));
        }

        private DataBlock CreateDataBlock(DataBlockType blockType, byte[] payload)
        {
            // Cases are tried in order, so the HDMI vendor case must stay ahead of the general
            // one. A null payload means a new block, and the extended-tag cases need a payload, so
            // null never reaches them. A payload too short for its type falls through to
            // UnknownDataBlock.
            switch (blockType)
            {
                case DataBlockType.Video when payload == null || payload.Length > 0:
                    return new VideoDataBlock(payload, this, DeleteDataBlock, validator);
                case DataBlockType.Audio when payload == null || payload.Length >= 3:
                    return new AudioDataBlock(payload, this, validator);
                case DataBlockType.SpeakerAllocation when payload == null || payload.Length >= 1:
                    return new SpeakerAllocationDataBlock(payload, DeleteDataBlock, DataBlocks);
                case DataBlockType.VendorSpecific when payload != null && payload.Length >= 5 && payload[0] == 0x03 && payload[1] == 0x0C && payload[2] == 0x00:
                    // IEEE OUI 00-0C-03: the HDMI block, which carries the source physical address.
                    return new HdmiVendorSpecificDataBlock(payload, this, DataBlocks, validator);
                case DataBlockType.VendorSpecific when payload == null || payload.Length >= 3:
                    return new VendorSpecificDataBlock(payload, this, DataBlocks, validator);
                case DataBlockType.UseExtendedTag when payload != null && payload.Length >= 2 && payload[0] == (byte)ExtendedBlockTag.VideoCapability:
                    return new VideoCapabilityDataBlock(payload, DeleteDataBlock, DataBlocks, validator);
                case DataBlockType.UseExtendedTag when payload != null && payload.Length >= 3 && payload[0] == (byte)ExtendedBlockTag.Colorimetry:
                    return new ColorimetryDataBlock(payload, DeleteDataBlock, DataBlocks);
                default:
                    return new UnknownDataBlock(blockType, payload, this);
            }
        }

        private void AddDataBlock(DataBlock block)
        {
            DataBlocks.Add(block);
            // Subscribed here and removed in DeleteDataBlock, so a child's edits reach this
            // block's listeners while the block holds it.
            block.PropertyChanged += Item_PropertyChanged;
        }

        public void DeleteDataBlock(DataBlock block)
        {
            block.PropertyChanged -= Item_PropertyChanged;
            DataBlocks.Remove(block);
            // Removal comes before disposal, so the collection never holds a disposed block.
            block.Dispose();
            FirePropertyChanged("DataBlocks");
        }

        /// <summary>The bytes a new block of the type takes, with its header; 0 for one that cannot be added.</summary>
        private static int NewDataBlockSize(DataBlockType blockType, ExtendedBlockTag extendedBlockTag)
        {
            // Sizes include the header byte: video is 1 plus one code, audio 1 plus one 3-byte
            // descriptor, video capability 1 plus tag plus one byte, and colorimetry 1 plus tag
            // plus two bytes. Zero marks a type that cannot be added, which CanAddDataBlock turns
            // into false.
            switch (blockType)
            {
                case DataBlockType.Video:
                    return 2;
                case DataBlockType.Audio:
                case DataBlockType.SpeakerAllocation:
                case DataBlockType.VendorSpecific:
                    return 4;
                case DataBlockType.UseExtendedTag:
                    return extendedBlockTag == ExtendedBlockTag.VideoCapability ? 3 : extendedBlockTag == ExtendedBlockTag.Colorimetry ? 4 : 0;
                default:
                    return 0;
            }
        }

        public bool CanAddDataBlock(DataBlockType blockType, ExtendedBlockTag extendedBlockTag)
        {
            int size = NewDataBlockSize(blockType, extendedBlockTag);
            // For example, with 3 bytes free a video block (2) fits but an audio block (4) does
            // not.
            return !ReadOnly && size > 0 && AreBytesAvailable(size);
        }

        public object AddDataBlock(DataBlockType blockType, ExtendedBlockTag extendedBlockTag)
        {
            if (!CanAddDataBlock(blockType, extendedBlockTag))
            {
                throw APError.EdidBlockDoesNotFit.MakeException();
            }
            DataBlock block;
            // Extended blocks are built directly because CreateDataBlock picks them only from a
            // payload's tag byte, and a new block has no payload. Other types go through
            // CreateDataBlock with null, so a new vendor-specific block is the general kind, not
            // the HDMI one.
            switch (extendedBlockTag)
            {
                case ExtendedBlockTag.VideoCapability:
                    block = new VideoCapabilityDataBlock(null, DeleteDataBlock, DataBlocks, validator);
                    break;
                case ExtendedBlockTag.Colorimetry:
                    block = new ColorimetryDataBlock(null, DeleteDataBlock, DataBlocks);
                    break;
                default:
                    block = CreateDataBlock(blockType, null);
                    break;
            }
            AddDataBlock(block);
            FirePropertyChanged("DataBlocks");
            return block;
        }

        public object AddTimingDescriptor(TimingDescriptorBlockType blockType)
        {
            // Needs room for one full descriptor; a read-only block refuses whatever the space.
            if (ReadOnly || !AreBytesAvailable(TimingDescriptorBase.Length))
            {
                throw APError.EdidBlockDoesNotFit.MakeException();
            }
            // A null payload asks Create for a fresh descriptor of the type.
            TimingDescriptorBase descriptor = TimingDescriptorBase.Create(blockType, null, ReadOnly, DeleteTimingDescriptor, this, TimingDescriptors, validator);
            AddDescriptor(descriptor, -1);
            FirePropertyChanged("TimingDescriptors");
            return descriptor;
        }

        private void AddDescriptor(TimingDescriptorBase descriptor, int index)
        {
            if (index < 0)
            {
                TimingDescriptors.Add(descriptor);
            }
            else
            {
                // Replaces in place, so the new descriptor keeps the old one's position.
                TimingDescriptors[index] = descriptor;
            }
            descriptor.PropertyChanged += Item_PropertyChanged;
        }

        /// <summary>
        /// Passed to each descriptor as its delete callback, so a descriptor removes itself through
        /// this method.
        /// </summary>
        private void DeleteTimingDescriptor(TimingDescriptorBase descriptor)
        {
            TimingDescriptors.Remove(descriptor);
            descriptor.Dispose();
            FirePropertyChanged("TimingDescriptors");
        }

        public bool CanReplaceWith(TimingDescriptorBase td, TimingDescriptorBlockType desiredBlockType)
        {
            // Refuses a replacement by the same type, which would change nothing but the object.
            return !ReadOnly && td.BlockType != desiredBlockType;
        }

        public void ReplaceTimingDescriptor(TimingDescriptorBase timingDescriptorToReplace, TimingDescriptorBlockType desiredBlockType)
        {
            // If the descriptor is not held, IndexOf gives -1 and the new one is appended instead
            // of replacing anything.
            int index = TimingDescriptors.IndexOf(timingDescriptorToReplace);
            AddDescriptor(TimingDescriptorBase.Create(desiredBlockType, null, ReadOnly, DeleteTimingDescriptor, this, TimingDescriptors, validator), index);
            // Disposed only after the new descriptor is in place.
            timingDescriptorToReplace.Dispose();
            FirePropertyChanged("TimingDescriptors");
        }

        /// <summary>Writes the 128 bytes of the block at blockStartIndex, with its checksum.</summary>
        internal void FillBytes(EdidBytes data, int blockStartIndex)
        {
            data[blockStartIndex] = Tag;
            // Byte 2 is left for later, since d depends on where the data blocks end.
            data[blockStartIndex + 1] = (byte)revision;
            data[blockStartIndex + 3] = (byte)((underscan ? 0x80 : 0) | (basicAudio ? 0x40 : 0) | (yCbCr444 ? 0x20 : 0) | (yCbCr422 ? 0x10 : 0) | nativeDetailedTimings);

            int index = blockStartIndex + FirstDataBlockIndex;
            foreach (DataBlock block in DataBlocks)
            {
                block.FillBytes(data, index);
                // For example, blocks with Length 5 and 3 start at offsets 4 and 10, so index ends
                // at start + 14.
                index += 1 + block.Length;
            }
            bool empty = DataBlocks.Count == 0 && TimingDescriptors.Count == 0;
            // An empty block writes d = 0, which the constructor reads back as neither data blocks
            // nor descriptors. Otherwise d is the offset, from the block start, where the
            // descriptors begin: 14 in the example above.
            data[blockStartIndex + 2] = (byte)(empty ? 0 : index - blockStartIndex);
            foreach (TimingDescriptorBase descriptor in TimingDescriptors)
            {
                descriptor.FillBytes(data, index);
                index += TimingDescriptorBase.Length;
            }
            // Written last, after every other byte of the block is set.
            data.WriteChecksum(blockStartIndex);
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Re-raises with the child's property name unchanged, so listeners of this block
            // cannot tell which child changed.
            FirePropertyChanged(e.PropertyName);
        }

        private void FirePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public override string ToString() => string.Empty;

        public void Dispose()
        {
            foreach (DataBlock block in DataBlocks)
            {
                block.Dispose();
            }
            foreach (TimingDescriptorBase descriptor in TimingDescriptors)
            {
                descriptor.Dispose();
            }
            // Drops every subscriber once the children are disposed.
            PropertyChanged = null;
        }
    }
}
