/*
 * A hex-editor byte provider that keeps the data length fixed: deleting zeroes bytes in place, and
 * inserting overwrites them. Only SetLength changes the size.
 */
using Be.Windows.Forms;
namespace DalleVex.FenmeVio.EDID
{
    internal class APByteProvider : DynamicByteProvider
    {
        public APByteProvider(byte[] data, bool readOnly) : base(data, readOnly)
        {
        }

        public override void DeleteBytes(long index, long length)
        {
            // For example, index 4 and length 3 write zero to bytes 4, 5 and 6.
            for (long delIndex = index; delIndex < (index + length); delIndex++)
            {
                WriteByte(index: delIndex, value: 0);
            }
        }

        public override void InsertBytes(long index, byte[] bs)
        {
            // The bytes overwrite the data starting at index rather than shifting it.
            WriteBytes((int)index, bs);
        }

        public void SetLength(int length)
        {
            InternalSetLength(length);
        }
    }
}
