using System;
using System.ComponentModel;

namespace DalleVex.Core
{
    /// <summary>
    /// A run of raw bytes that a property grid edits as a whole (Bytes opens the array editor). Made
    /// with a size limit, it may grow up to maxBytes while its owner has bytes left; made without,
    /// its length stays fixed.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ByteArrayWrapper
    {
        private readonly bool readOnly;
        private readonly int maxBytes;
        private readonly Func<int> getAvailableBytes;
        private byte[] bytes;

        public ByteArrayWrapper(byte[] bytes, bool readOnly)
            : this(bytes, readOnly, bytes.Length, null)
        {
        }

        /// <param name="getAvailableBytes">How many more bytes the owner can take; the wrapper may grow
        /// by at most that many.</param>
        public ByteArrayWrapper(byte[] bytes, bool readOnly, int maxBytes, Func<int> getAvailableBytes)
        {
            this.bytes = bytes;
            this.readOnly = readOnly;
            this.maxBytes = maxBytes;
            this.getAvailableBytes = getAvailableBytes;
        }

        public event EventHandler BytesChanged;

        public byte[] Bytes
        {
            get { return bytes; }
            set
            {
                if (readOnly)
                {
                    throw new InvalidOperationException("The bytes are read-only.");
                }
                if (value.Length > maxBytes || (getAvailableBytes == null && value.Length != bytes.Length))
                {
                    throw new ArgumentException(string.Format("At most {0} bytes are allowed here.", maxBytes));
                }
                if (getAvailableBytes != null && value.Length - bytes.Length > getAvailableBytes())
                {
                    throw new ArgumentException("There is no room left for more bytes.");
                }
                bytes = value;
                BytesChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The bytes as hex pairs, e.g. "03 0C 00".</summary>
        public override string ToString()
        {
            return BitConverter.ToString(bytes).Replace('-', ' ');
        }
    }
}
