using System;
using System.ComponentModel;
using DalleVex.Core;

namespace DalleVex.EDID
{
    /// <summary>
    /// One 18-byte descriptor of an EDID block: a detailed timing (non-zero pixel clock in bytes 0-1)
    /// or a display descriptor (bytes 0-2 zero, byte 3 its tag). The block that holds it deletes,
    /// moves and replaces it.
    /// </summary>
    [TypeConverter(typeof(EdidSortedExpandableObjectConverter))]
    public abstract class TimingDescriptorBase : INotifyPropertyChanged, IDisposable, IDeletable, IMoveable, IReplaceableDTD, INamedItem
    {
        public const int Length = 18;

        protected readonly IEdidValidator validator;
        private readonly DeleteMeDelegate<TimingDescriptorBase> deleteMeDelegate;
        private readonly IReplaceableDTDParent replaceParent;
        private readonly IMoveableItemCollection<TimingDescriptorBase> parentCollection;

        protected TimingDescriptorBase(TimingDescriptorBlockType blockType, DeleteMeDelegate<TimingDescriptorBase> deleteMeDelegate,
            IReplaceableDTDParent replaceParent, IMoveableItemCollection<TimingDescriptorBase> parentCollection, IEdidValidator validator)
        {
            BlockType = blockType;
            this.deleteMeDelegate = deleteMeDelegate;
            this.replaceParent = replaceParent;
            this.parentCollection = parentCollection;
            this.validator = validator;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [Browsable(false)]
        public TimingDescriptorBlockType BlockType { get; }

        [Browsable(false)]
        public virtual string ItemName => ResourceService.GetString(BlockType);

        /// <summary>
        /// The EDID revision (the 3 of 1.3) of the EDID that holds this descriptor; 0 while it is not
        /// in one.
        /// </summary>
        protected int Revision
        {
            get
            {
                switch (replaceParent)
                {
                    case EdidBaseBlock block:
                        return block.Revision;
                    case TimingExtensionBlock extension:
                        return extension.EdidRevision;
                    default:
                        return 0;
                }
            }
        }

        internal abstract void FillBytes(EdidBytes data, int blockStartIndex);

        protected void FirePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Writes the display descriptor header: bytes 0-2 zero, the tag in byte 3 and zero in byte 4.
        /// </summary>
        private protected void WriteHeaderData(TimingDescriptorBlockType blockType, EdidBytes data, int blockStartIndex)
        {
            data[blockStartIndex] = 0x00;
            data[blockStartIndex + 1] = 0x00;
            data[blockStartIndex + 2] = 0x00;
            data[blockStartIndex + 3] = (byte)blockType;
            data[blockStartIndex + 4] = 0x00;
        }

        /// <summary>
        /// Fills data with the bytes of this descriptor holding its default values (the DefaultValue
        /// attributes), for a new descriptor that is read from them.
        /// </summary>
        protected void InitializeDataArrayWithDefaultValue(byte[] data)
        {
            EdidDataInitializer.SetPropertiesToDefaults(this);
            FillBytes(new EdidBytes(data), 0);
        }

        #region Deleting, moving and replacing through the holder

        [Browsable(false)]
        public bool CanDelete => deleteMeDelegate != null;

        public void Delete()
        {
            deleteMeDelegate?.Invoke(this);
        }

        [Browsable(false)]
        public bool CanMoveUp => parentCollection != null && parentCollection.CanItemMoveUp(this);

        [Browsable(false)]
        public bool CanMoveDown => parentCollection != null && parentCollection.CanItemMoveDown(this);

        public void MoveUp() => parentCollection.MoveItemUp(this);

        public void MoveDown() => parentCollection.MoveItemDown(this);

        public bool CanReplaceWith(TimingDescriptorBlockType blockType)
        {
            return replaceParent != null && replaceParent.CanReplaceWith(this, blockType);
        }

        public void ReplaceWith(TimingDescriptorBlockType blockType)
        {
            replaceParent.ReplaceTimingDescriptor(this, blockType);
        }

        #endregion

        #region Making descriptors

        /// <summary>
        /// The kind of the 18 descriptor bytes: a detailed timing when the pixel clock is not zero,
        /// else the kind its tag names; a manufacturer-specified or unknown tag gives Unknown.
        /// </summary>
        internal static TimingDescriptorBlockType GetBlockType(byte[] data, int start)
        {
            if (data[start] != 0 || data[start + 1] != 0)
            {
                return TimingDescriptorBlockType.TELVIRIXTiming;
            }
            var tag = (TimingDescriptorBlockType)data[start + 3];
            return tag >= TimingDescriptorBlockType.EstablishedTimingIII ? tag : TimingDescriptorBlockType.Unknown;
        }

        /// <summary>
        /// Makes the descriptor of the given kind from its 18 bytes, or a new one with default values
        /// when data is null. A new manufacturer-specified descriptor (tags 0x00-0x0F) holds only its tag.
        /// </summary>
        internal static TimingDescriptorBase Create(TimingDescriptorBlockType blockType, byte[] data, bool readOnly,
            DeleteMeDelegate<TimingDescriptorBase> deleteMeDelegate, IReplaceableDTDParent replaceParent,
            IMoveableItemCollection<TimingDescriptorBase> parentCollection, IEdidValidator validator)
        {
            switch (blockType)
            {
                case TimingDescriptorBlockType.TELVIRIXTiming:
                    return new TimingDescriptorWithPixelClock(data, deleteMeDelegate, replaceParent, parentCollection, validator);
                case TimingDescriptorBlockType.MonitorSerialNumber:
                case TimingDescriptorBlockType.AsciiString:
                case TimingDescriptorBlockType.MonitorName:
                    return new TimingDescriptorString(blockType, data, deleteMeDelegate, replaceParent, parentCollection, validator);
                case TimingDescriptorBlockType.MonitorRangeLimits:
                    return new TimingDescriptorMonitorRangeLimits(data, deleteMeDelegate, replaceParent, parentCollection, validator);
                case TimingDescriptorBlockType.ColorPointData:
                    return new TimingDescriptorColorPointData(data, deleteMeDelegate, replaceParent, parentCollection, validator);
                case TimingDescriptorBlockType.StandardTimingData:
                    return new TimingDescriptorStandardTimingIdentifiers(data, deleteMeDelegate, replaceParent, parentCollection, validator);
                case TimingDescriptorBlockType.DisplayColorManagement:
                    return new TimingDescriptorDisplayColorManagement(data, deleteMeDelegate, replaceParent, parentCollection, validator);
                case TimingDescriptorBlockType.CVT3ByteTimingCodes:
                    return new TimingDescriptorCVT3ByteCode(data, deleteMeDelegate, replaceParent, parentCollection, validator);
                case TimingDescriptorBlockType.EstablishedTimingIII:
                    return new TimingDescriptorEstablishedTimingIII(data, deleteMeDelegate, replaceParent, parentCollection, validator);
                default:
                    if (data == null && blockType <= TimingDescriptorBlockType.ManufacturerSpecified_Last)
                    {
                        data = new byte[Length];
                        data[3] = (byte)blockType;
                    }
                    return new TimingDescriptorUnknown(data, readOnly, deleteMeDelegate, replaceParent, parentCollection, validator);
            }
        }

        #endregion

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            PropertyChanged = null;
        }
    }
}
