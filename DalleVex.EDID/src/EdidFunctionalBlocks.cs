/*
 * Models three kinds of data blocks held by a timing extension block: a list of one-byte short
 * video descriptors, a generic vendor-specific block, and a variant that adds a source physical
 * address after the vendor OUI. Each constructor parses a raw payload, or builds defaults when
 * data is null, then subscribes to its child's change events and re-raises them through
 * FirePropertyChanged; Dispose removes those subscriptions. FillBytes writes the block info byte
 * at blockStartIndex followed by the payload, while Length reports only the payload size. The
 * vendor blocks hold the OUI as six hex digits in the reverse of its stored byte order, and keep
 * trailing bytes in a ByteArrayWrapper that is capped at a fixed count and checked against the
 * parent's free bytes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using DalleVex.API;
using DalleVex.Core;

namespace DalleVex.EDID
{
    [TypeConverter(typeof(EnumerableCollectionConverter))]
    class VideoDataBlock : DataBlock, IAddShortVideoDescriptor, INamedItemCollection, IMoveableItemCollection<ShortVideoDescriptor>, IEnumerable<ShortVideoDescriptor>
    {
        /// <summary>
        /// Kept for the capacity checks in CanAddShortVideoDescriptor.
        /// </summary>
        private readonly TimingExtensionBlock parentBlock;
        private readonly IEdidValidator validator;
        /// <summary>
        /// The order of this collection is the order the bytes are written, so moving an item up or
        /// down reorders the output.
        /// </summary>
        private readonly EnumerableCollection<ShortVideoDescriptor> shortVideoDescriptors;

        /// <summary>
        /// Each byte of data becomes one descriptor, in order. Null data gives a single descriptor
        /// with code 0, so a new block meets MinRequiredBytes. A non-null empty array gives no
        /// descriptors.
        /// </summary>
        public VideoDataBlock(byte[] data, TimingExtensionBlock parent, DeleteMeDelegate<DataBlock> deleteMeDelegate, IEdidValidator validator)
            : base(DataBlockType.Video, deleteMeDelegate, parent.DataBlocks)
        {
            parentBlock = parent;
            this.validator = validator;

            shortVideoDescriptors = new EnumerableCollection<ShortVideoDescriptor>(ResourceService.GetString(ResourceString.VIDEO_DATA_BLOCK_SVD_COLLECTION));
            if (data == null)
            {
                shortVideoDescriptors.Add(new ShortVideoDescriptor(0, DeleteShortVideoDescriptor, this.validator, shortVideoDescriptors));
            }
            else
            {
                for (int i = 0; i < data.Length; i++)
                {
                    shortVideoDescriptors.Add(new ShortVideoDescriptor(data[i], DeleteShortVideoDescriptor, this.validator, shortVideoDescriptors));
                }
            }
            // Subscribes only after the collection is filled, so the default descriptor is
            // included as well.
            foreach (ShortVideoDescriptor svd in shortVideoDescriptors)
            {
                svd.PropertyChanged += svd_PropertyChanged;
            }
        }

        /// <summary>
        /// Passes the descriptor's own property name on, so listeners on the block see edits made
        /// to any descriptor.
        /// </summary>
        void svd_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            FirePropertyChanged(e.PropertyName);
        }

        [Browsable(false)]
        public static int MinRequiredBytes
        {
            get
            {
                // BlockInfoByte, at least 1 video code
                return 2;
            }
        }

        /// <summary>
        /// Writes the info byte, then one byte per descriptor. For example, three descriptors
        /// starting at index 10 fill indexes 10 to 13, which matches Length 3 plus the info byte.
        /// </summary>
        internal override void FillBytes(EdidBytes data, int blockStartIndex)
        {
            // Video data block info byte
            data[blockStartIndex] = GetBlockInfoByte();
            blockStartIndex++;

            foreach (ShortVideoDescriptor svd in shortVideoDescriptors)
            {
                svd.FillBytes(data, blockStartIndex);
                blockStartIndex++;
            }
        }

        [Browsable(false)]
        public override byte Length
        {
            // Counts descriptors only, not the info byte. CanAddShortVideoDescriptor stops at 31,
            // so the cast to byte cannot wrap through adding.
            get { return (byte)shortVideoDescriptors.Count; }
        }

        /// <summary>
        /// The explicit interface member returns the collection's name, while the public ItemName
        /// returns the block's name.
        /// </summary>
        [Browsable(false)]
        string INamedItemCollection.ItemName
        {
            get { return shortVideoDescriptors.ItemName; }
        }

        [Browsable(false)]
        public override string ItemName
        {
            get { return ResourceService.GetString(ResourceString.VIDEO_DATA_BLOCK_ITEM_NAME); }
        }

        protected override void Dispose(bool disposing)
        {
            foreach (ShortVideoDescriptor svd in shortVideoDescriptors)
            {
                svd.PropertyChanged -= svd_PropertyChanged;
            }
            base.Dispose(disposing);
        }

        public IEnumerator<ShortVideoDescriptor> GetEnumerator()
        {
            return shortVideoDescriptors.GetEnumerator();
        }

        public override string ToString()
        {
            return string.Empty;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #region IAddShortVideoDescriptor Members

        [Browsable(false)]
        public bool CanAddShortVideoDescriptor
        {
            get
            {
                // All three conditions must hold: the parent has a video block, this block has
                // fewer than 31 descriptors, and the parent can fit one more byte.
                return
                    parentBlock.HasDataBlockOfType(DataBlockType.Video, ExtendedBlockTag.None) &&
                    shortVideoDescriptors.Count < 31 &&
                    parentBlock.AreBytesAvailable(1);
            }
        }

        /// <summary>
        /// Appends a descriptor with code 0 at the end and subscribes to it in the same way the
        /// constructor does.
        /// </summary>
        public void AddShortVideoDescriptor()
        {
            ShortVideoDescriptor svd = new ShortVideoDescriptor(
                0, 
                DeleteShortVideoDescriptor, 
                validator,
                shortVideoDescriptors);
            shortVideoDescriptors.Add(svd);
            svd.PropertyChanged += svd_PropertyChanged;
            FirePropertyChanged("AddShortVideoDescriptor");
        }

        /// <summary>
        /// Passed to every descriptor as its delete delegate. It unsubscribes before removing, so a
        /// removed descriptor no longer raises events through this block.
        /// </summary>
        private void DeleteShortVideoDescriptor(ShortVideoDescriptor svd)
        {
            svd.PropertyChanged -= svd_PropertyChanged;
            shortVideoDescriptors.Remove(svd);
            FirePropertyChanged("DeleteShortVideoDescriptor");
        }

        #endregion

        #region IMoveableItemCollection<ShortVideoDescriptor> Members

        /// <summary>
        /// The four move members hand straight off to the collection, which tracks the item
        /// positions.
        /// </summary>
        public bool CanItemMoveUp(ShortVideoDescriptor item)
        {
            return shortVideoDescriptors.CanItemMoveUp(item);
        }

        public bool CanItemMoveDown(ShortVideoDescriptor item)
        {
            return shortVideoDescriptors.CanItemMoveDown(item);
        }

        public void MoveItemUp(ShortVideoDescriptor item)
        {
            shortVideoDescriptors.MoveItemUp(item);
        }

        public void MoveItemDown(ShortVideoDescriptor item)
        {
            shortVideoDescriptors.MoveItemDown(item);
        }
        #endregion
    }

    /// <summary>
    /// Payload layout: three OUI bytes, then up to MaxVendorBytes of free-form vendor bytes.
    /// </summary>
    class VendorSpecificDataBlock : DataBlock
    {
        private readonly IEdidValidator validator;
        /// <summary>
        /// Size of the OUI field, and so the offset of the vendor bytes within the payload.
        /// </summary>
        private const int VendorDataStartIndex = 3;
        /// <summary>
        /// With the three OUI bytes, this caps the payload at 31 bytes.
        /// </summary>
        private const int MaxVendorBytes = 28;
        private string ieee;
        private readonly ByteArrayWrapper vendorSpecificData;

        public VendorSpecificDataBlock(byte[] data, TimingExtensionBlock parentBlock, IMoveableItemCollection<DataBlock> parentCollection, IEdidValidator validator) 
            : base(DataBlockType.VendorSpecific, parentBlock.DeleteDataBlock, parentCollection)
        {

            this.validator = validator;
            
            // Applies the DefaultValue attributes first, so a block built from null data has IEEE
            // "000000".
            EdidDataInitializer.SetPropertiesToDefaults(this);        

            if (data == null)
            {
                // New blocks get an empty, editable byte list. For parsed data, the same argument
                // takes parentBlock.ReadOnly instead.
                vendorSpecificData = new ByteArrayWrapper(new byte[] { }, false, MaxVendorBytes,
                    parentBlock.GetAvailableBytes);
            }
            else
            {
                // The stored bytes are reversed into text. For example, bytes 0x12, 0x34, 0x56
                // give "563412".
                IEEE = data[2].ToString("X2") + data[1].ToString("X2") + data[0].ToString("X2");

                // Copies every byte from index 3 onward as vendor data.
                byte[] vsd = new byte[data.Length - VendorDataStartIndex];
                for (int i = VendorDataStartIndex; i < (data.Length); i++)
                {
                    vsd[i - VendorDataStartIndex] = data[i];
                }
                vendorSpecificData = new ByteArrayWrapper(vsd, parentBlock.ReadOnly, MaxVendorBytes, 
                    parentBlock.GetAvailableBytes);
            }
            vendorSpecificData.BytesChanged += vendorSpecificData_BytesChanged;
        }

        /// <summary>
        /// Only the OUI is required, since the vendor bytes may be empty.
        /// </summary>
        [Browsable(false)]
        public static int MinRequiredBytes
        {
            get
            {
                return VendorDataStartIndex;
            }
        }

        [DisplayName("IEEE OUI (6 hex digits)")]
        [DefaultValue("000000")]
        [EdidPropertyOrder(0)]
        public string IEEE
        {
            get { return ieee; }
            // Upper-cases the value, then accepts it only if it is exactly six hex digits. A
            // rejected value leaves the old one in place, but change is still signalled so views
            // re-read the kept value.
            set
            {
                value = value.ToUpper();
                if (validator.ValidateHexString(value, 6, 6))
                {
                    ieee = value;
                }
                FirePropertyChanged("IEEE");
            }
        }

        [DisplayName("Vendor Specific Data")]
        [EdidPropertyOrder(1)]
        public ByteArrayWrapper VendorSpecificData
        {
            get { return vendorSpecificData; }
        }

        void vendorSpecificData_BytesChanged(object sender, EventArgs e)
        {
            FirePropertyChanged("VendorSpecificData");
        }

        /// <summary>
        /// Reverses the constructor's parsing. "563412" writes 0x12, 0x34, 0x56 to the three bytes
        /// after the info byte, and the vendor bytes follow at payload offset 3.
        /// </summary>
        internal override void FillBytes(EdidBytes data, int blockStartIndex)
        {
            // header
            data[blockStartIndex] = GetBlockInfoByte();
            blockStartIndex++;

            // 3 bytes IEEE
            // byte ordering little endian
            data[blockStartIndex + 2] = byte.Parse(IEEE.Substring(0, 2), NumberStyles.HexNumber);
            data[blockStartIndex + 1] = byte.Parse(IEEE.Substring(2, 2), NumberStyles.HexNumber);
            data[blockStartIndex] = byte.Parse(IEEE.Substring(4, 2), NumberStyles.HexNumber);

            // vendor specific data is every thing after the 3 byte IEEE data and before the padding
            for (int i = 0; i < vendorSpecificData.Bytes.Length; i++)
            {
                data[blockStartIndex + i + VendorDataStartIndex] = vendorSpecificData.Bytes[i];
            }
        }

        /// <summary>
        /// For example, 4 vendor bytes give a Length of 7.
        /// </summary>
        public override byte Length
        {
            // returns the total length of this block in bytes not including the block header
            get { return (byte) (vendorSpecificData.Bytes.Length + VendorDataStartIndex); }
        }

        public override string ItemName
        {
            get { return ResourceService.GetString(ResourceString.VENDOR_SPECIFIC_DATA_BLOCK_ITEM_NAME); }
        }

        public override string ToString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Unhooks from the wrapper so it no longer holds a reference to this block.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            vendorSpecificData.BytesChanged -= vendorSpecificData_BytesChanged;
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Same as VendorSpecificDataBlock, but with a two-byte source physical address after the OUI.
    /// Vendor bytes therefore start at payload offset 5 and are capped at 26, which keeps the
    /// payload at 31 bytes or fewer.
    /// </summary>
    class HdmiVendorSpecificDataBlock : DataBlock
    {
        private readonly IEdidValidator validator;
        private const int VendorDataStartIndex = 5;
        private const int MaxVendorBytes = 26;
        private string ieee;
        private string sourcePhysicalAddress;
        private readonly ByteArrayWrapper vendorSpecificData;

        public HdmiVendorSpecificDataBlock(byte[] data, TimingExtensionBlock parentBlock, IMoveableItemCollection<DataBlock> parentCollection, IEdidValidator validator)
            : base(DataBlockType.VendorSpecific, parentBlock.DeleteDataBlock, parentCollection)
        {

            this.validator = validator;

            EdidDataInitializer.SetPropertiesToDefaults(this);

            if (data == null)
            {
                vendorSpecificData = new ByteArrayWrapper(new byte[] { }, false, MaxVendorBytes,
                    parentBlock.GetAvailableBytes);
            }
            else
            {
                IEEE = data[2].ToString("X2") + data[1].ToString("X2") + data[0].ToString("X2");
                sourcePhysicalAddress =
                    (data[3] >> 4).ToString("X") + "." +
                    (data[3] & 0xf).ToString("X") + "." +
                    (data[4] >> 4).ToString("X") + "." +
                    (data[4] & 0xf).ToString("X");

                // Copies every byte from index 5 onward as vendor data.
                byte[] vsd = new byte[data.Length - VendorDataStartIndex];
                for (int i = VendorDataStartIndex; i < (data.Length); i++)
                {
                    vsd[i - VendorDataStartIndex] = data[i];
                }
                vendorSpecificData = new ByteArrayWrapper(vsd, parentBlock.ReadOnly, MaxVendorBytes,
                    parentBlock.GetAvailableBytes);
            }
            vendorSpecificData.BytesChanged += vendorSpecificData_BytesChanged;
        }

        [Browsable(false)]
        public static int MinRequiredBytes
        {
            get
            {
                // OUI plus physical address, with the vendor bytes allowed to be empty.
                return VendorDataStartIndex;
            }
        }

        [DisplayName("IEEE OUI (6 hex digits)")]
        [DefaultValue("000000")]
        [EdidPropertyOrder(0)]
        public string IEEE
        {
            get { return ieee; }
            set
            {
                // As in VendorSpecificDataBlock, an invalid value is dropped but the change event
                // still fires.
                value = value.ToUpper();
                if (validator.ValidateHexString(value, 6, 6))
                {
                    ieee = value;
                }
                FirePropertyChanged("IEEE");
            }
        }

        [DisplayName("Source Physical Address")]
        [DefaultValue("0.0.0.0")]
        [EdidPropertyOrder(1)]
        public string SourcePhysicalAddress
        {
            get { return sourcePhysicalAddress; }
            // Accepts a value only if ValidatePhysicalAddressString does; otherwise the old
            // address stays in place.
            set
            {
                if (validator.ValidatePhysicalAddressString(value))
                {
                    sourcePhysicalAddress = value;
                }
                FirePropertyChanged("SourcePhysicalAddress");
            }
        }

        [DisplayName("Vendor Specific Data")]
        [EdidPropertyOrder(2)]
        public ByteArrayWrapper VendorSpecificData
        {
            get { return vendorSpecificData; }
        }

        void vendorSpecificData_BytesChanged(object sender, EventArgs e)
        {
            FirePropertyChanged("VendorSpecificData");
        }

        internal override void FillBytes(EdidBytes data, int blockStartIndex)
        {
            // header
            data[blockStartIndex] = GetBlockInfoByte();
            blockStartIndex++;

            // 3 bytes IEEE
            // byte ordering little endian
            data[blockStartIndex + 2] = byte.Parse(IEEE.Substring(0, 2), NumberStyles.HexNumber);
            data[blockStartIndex + 1] = byte.Parse(IEEE.Substring(2, 2), NumberStyles.HexNumber);
            data[blockStartIndex] = byte.Parse(IEEE.Substring(4, 2), NumberStyles.HexNumber);
            
            data[blockStartIndex + 3] = (byte)(int.Parse(sourcePhysicalAddress.Substring(0, 1), NumberStyles.HexNumber) << 4 |
                (int.Parse(sourcePhysicalAddress.Substring(2, 1), NumberStyles.HexNumber) & 0xF));
            data[blockStartIndex + 4] = (byte)(int.Parse(sourcePhysicalAddress.Substring(4, 1), NumberStyles.HexNumber) << 4 |
               (int.Parse(sourcePhysicalAddress.Substring(6, 1), NumberStyles.HexNumber) & 0xF));

            // vendor specific data is every thing after the IEEE data and source physical address and before the padding
            for (int i = 0; i < vendorSpecificData.Bytes.Length; i++)
            {
                data[blockStartIndex + i + VendorDataStartIndex] = vendorSpecificData.Bytes[i];
            }
        }

        /// <summary>
        /// For example, 2 vendor bytes give a Length of 7.
        /// </summary>
        public override byte Length
        {
            // returns the total length of this block in bytes not including the block header
            get { return (byte)(vendorSpecificData.Bytes.Length + VendorDataStartIndex); }
        }

        public override string ItemName
        {
            get { return ResourceService.GetString(ResourceString.VENDOR_SPECIFIC_DATA_BLOCK_ITEM_NAME); }
        }

        public override string ToString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Unhooks from the wrapper so it no longer holds a reference to this block.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            vendorSpecificData.BytesChanged -= vendorSpecificData_BytesChanged;
            base.Dispose(disposing);
        }
    }
}
