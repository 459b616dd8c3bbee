namespace DalleVex.EDID
{
    /// <summary>
    /// The bytes of a whole EDID (128 per block) that the blocks and descriptors write themselves into.
    /// </summary>
    internal class EdidBytes
    {
        public const int BlockLength = 128;

        private readonly byte[] bytes;

        public EdidBytes(int length) : this(new byte[length])
        {
        }

        /// <summary>Writes go straight into the given array.</summary>
        public EdidBytes(byte[] bytes)
        {
            this.bytes = bytes;
        }

        public byte this[int index]
        {
            get { return bytes[index]; }
            set { bytes[index] = value; }
        }

        public int Length => bytes.Length;

        /// <summary>
        /// Sets the last byte of the block that starts at blockStartIndex so that the 128 bytes of the
        /// block add up to a multiple of 256.
        /// </summary>
        public void WriteChecksum(int blockStartIndex)
        {
            int sum = 0;
            for (int i = blockStartIndex; i < blockStartIndex + BlockLength - 1; i++)
            {
                sum += bytes[i];
            }
            bytes[blockStartIndex + BlockLength - 1] = (byte)(-sum & 0xFF);
        }

        public byte[] ToArray()
        {
            return (byte[])bytes.Clone();
        }
    }
}
