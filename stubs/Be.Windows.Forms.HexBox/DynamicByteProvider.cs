// Stand-in for Be.Windows.Forms.HexBox: DynamicByteProvider, the growable byte buffer behind a HexBox.
using System;
using System.Collections.Generic;

namespace Be.Windows.Forms
{
    public class DynamicByteProvider
    {
        readonly List<byte> bytes;

        public DynamicByteProvider(byte[] data, bool readOnly)
        {
            this.bytes = new List<byte>(data ?? new byte[0]);
            this.ReadOnly = readOnly;
        }

        /// <summary>Raised after the bytes or the length change.</summary>
        public event EventHandler Changed;

        public bool ReadOnly { get; }

        public long Length => this.bytes.Count;

        public byte ReadByte(long index) => this.bytes[(int)index];

        public void WriteByte(long index, byte value)
        {
            this.bytes[(int)index] = value;
            this.OnChanged();
        }

        /// <summary>Overwrites from index onward, growing the buffer where the bytes run past its end.</summary>
        public void WriteBytes(int index, byte[] bs)
        {
            for (int i = 0; i < bs.Length; i++)
            {
                if (index + i < this.bytes.Count)
                    this.bytes[index + i] = bs[i];
                else
                    this.bytes.Add(bs[i]);
            }
            this.OnChanged();
        }

        public virtual void InsertBytes(long index, byte[] bs)
        {
            this.bytes.InsertRange((int)index, bs);
            this.OnChanged();
        }

        public virtual void DeleteBytes(long index, long length)
        {
            this.bytes.RemoveRange((int)index, (int)length);
            this.OnChanged();
        }

        /// <summary>Cuts the buffer to the length, or pads it with zeroes.</summary>
        protected void InternalSetLength(long length)
        {
            if (length < this.bytes.Count)
                this.bytes.RemoveRange((int)length, this.bytes.Count - (int)length);
            while (this.bytes.Count < length)
                this.bytes.Add(0);
            this.OnChanged();
        }

        protected virtual void OnChanged() => this.Changed?.Invoke(this, EventArgs.Empty);
    }
}
