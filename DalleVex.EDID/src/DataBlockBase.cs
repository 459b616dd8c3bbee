using System;
using System.ComponentModel;

namespace DalleVex.EDID
{
    /// <summary>
    /// One data block of a CEA timing extension: a header byte (block type code in bits 7-5, Length
    /// in bits 4-0) and Length bytes of payload. The extension block that holds it deletes and moves
    /// it.
    /// </summary>
    [TypeConverter(typeof(EdidSortedExpandableObjectConverter))]
    public abstract class DataBlock : INotifyPropertyChanged, IDisposable, IDeletable, IMoveable, INamedItem
    {
        private readonly DeleteMeDelegate<DataBlock> deleteMeDelegate;
        private readonly IMoveableItemCollection<DataBlock> parentCollection;

        protected DataBlock(DataBlockType blockType, DeleteMeDelegate<DataBlock> deleteMeDelegate, IMoveableItemCollection<DataBlock> parentCollection)
        {
            BlockType = blockType;
            this.deleteMeDelegate = deleteMeDelegate;
            this.parentCollection = parentCollection;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [Browsable(false)]
        public DataBlockType BlockType { get; }

        /// <summary>The count of payload bytes, without the header byte.</summary>
        [Browsable(false)]
        public abstract byte Length { get; }

        [Browsable(false)]
        public abstract string ItemName { get; }

        internal abstract void FillBytes(EdidBytes data, int blockStartIndex);

        /// <summary>
        /// The header byte: the block type code in bits 7-5 and Length in bits 4-0, e.g. a video
        /// block with 3 codes gives 0x43.
        /// </summary>
        protected byte GetBlockInfoByte()
        {
            return (byte)(((int)BlockType << 5) | (Length & 0x1F));
        }

        protected void FirePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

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
