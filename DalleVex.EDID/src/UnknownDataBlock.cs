using System.ComponentModel;
using DalleVex.Core;

namespace DalleVex.EDID
{
    /// <summary>
    /// A data block of a kind this model does not break down (a reserved type or an extended tag other
    /// than video capability and colorimetry); its payload is kept as bytes and written back as is.
    /// </summary>
    internal class UnknownDataBlock : DataBlock
    {
        private readonly ByteArrayWrapper payload;

        public UnknownDataBlock(DataBlockType blockType, byte[] data, TimingExtensionBlock parentBlock)
            : base(blockType, parentBlock.DeleteDataBlock, parentBlock.DataBlocks)
        {
            payload = new ByteArrayWrapper(data, parentBlock.ReadOnly, 31, parentBlock.GetAvailableBytes);
            payload.BytesChanged += payload_BytesChanged;
        }

        [DisplayName("Data")]
        [EdidPropertyOrder(0)]
        public ByteArrayWrapper Data => payload;

        void payload_BytesChanged(object sender, System.EventArgs e)
        {
            FirePropertyChanged("Data");
        }

        internal override void FillBytes(EdidBytes data, int blockStartIndex)
        {
            data[blockStartIndex] = GetBlockInfoByte();
            for (int i = 0; i < payload.Bytes.Length; i++)
            {
                data[blockStartIndex + 1 + i] = payload.Bytes[i];
            }
        }

        public override byte Length => (byte)payload.Bytes.Length;

        public override string ItemName => ResourceService.GetString(BlockType);

        public override string ToString() => payload.ToString();

        protected override void Dispose(bool disposing)
        {
            payload.BytesChanged -= payload_BytesChanged;
            base.Dispose(disposing);
        }
    }
}
