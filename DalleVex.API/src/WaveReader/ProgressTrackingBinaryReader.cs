/*
 * Wraps a BinaryReader so that every read, skip or back-up is first checked against the stream
 * length captured at construction, throwing instead of reading short. After each move it records
 * the position as a percentage. Reads past that captured length fail even if the file grows later.
 * RandomAccessRead fetches a block at any offset and then restores the position.
 */
using System;
using System.IO;

namespace WaveReader
{
    class ProgressTrackingBinaryReader
    {
        readonly BinaryReader reader;
        readonly long streamLength;
        /// <summary>
        /// Null until the first UpdateProgress call; afterwards it holds the last percentage that
        /// differed by more than one point from the one before.
        /// </summary>
        double? lastReportedProgressPercentage;

        public ProgressTrackingBinaryReader(BinaryReader reader)
        {
            this.reader = reader;
            this.streamLength = reader.BaseStream.Length;
            UpdateProgress();
        }

        public byte[] ReadBytes(int count)
        {
            CheckSafeToRead(count);
            var bytes = reader.ReadBytes(count);
            UpdateProgress();
            return bytes;
        }

        /// <summary>
        /// Shared bounds check: with length 100 and position 96, a 4-byte read passes and a 5-byte
        /// read throws.
        /// </summary>
        void CheckSafeToRead(long count)
        {
            if (count < 0)
                throw new Exception("Negative read count");
            long remainingBytes = streamLength - reader.BaseStream.Position;
            if (count > remainingBytes)
                throw new Exception("Premature end of file");
        }

        void UpdateProgress()
        {
            // On an empty stream this is 0/0, which gives NaN in floating point rather than
            // throwing.
            var position = reader.BaseStream.Position * 100.0 / streamLength;
            if (!lastReportedProgressPercentage.HasValue ||
                Math.Abs(position - lastReportedProgressPercentage.Value) > 1) //report only every 1%
            {
                lastReportedProgressPercentage = position;
            }
        }

        public bool IsAtEnd { get { return this.reader.BaseStream.Position >= streamLength; } }

        public int ReadInt32()
        {
            CheckSafeToRead(4);
            var value = reader.ReadInt32();
            UpdateProgress();
            return value;
        }

        public double ReadDouble()
        {
            CheckSafeToRead(8);
            var value = reader.ReadDouble();
            UpdateProgress();
            return value;
        }

        public char ReadChar()
        {
            // The check reserves two bytes per char, whatever the reader's encoding actually
            // consumes.
            CheckSafeToRead(2);
            var value = reader.ReadChar();
            UpdateProgress();
            return value;
        }


        // An array of characters is read and returned, beginning at the current position.
        public char[] ReadChars(int length)
        {
            CheckSafeToRead(length * 2);
            var value = reader.ReadChars(length);
            UpdateProgress();
            return value;
        }

        /// <summary>
        /// Moves the stream position directly instead of reading, under the same bounds check.
        /// </summary>
        public void SkipBytes(long count)
        {
            CheckSafeToRead(count);
            reader.BaseStream.Position += count;
            UpdateProgress();
        }

        public short ReadInt16()
        {
            CheckSafeToRead(2);
            var value = reader.ReadInt16();
            UpdateProgress();
            return value;
        }

        public long Position { get { return reader.BaseStream.Position; } }

        public long StreamLength { get { return streamLength; } }

        public byte ReadByte()
        {
            CheckSafeToRead(1);
            var result = reader.ReadByte();
            UpdateProgress();
            return result;
        }

        /// <summary>
        /// Reverse of SkipBytes; it refuses to move before offset 0.
        /// </summary>
        public void BackUpBytes(long count)
        {
            if (count < 0)
                throw new Exception("Negative back-up count");
            if (count > reader.BaseStream.Position)
                throw new Exception("Attempt to back up beyond beginning of file");
            reader.BaseStream.Position -= count;
            UpdateProgress();
        }

        /// <summary>
        /// Checks its own bounds, leaves the current position unchanged through the finally block,
        /// and does not update the progress value.
        /// </summary>
        public byte[] RandomAccessRead(long position, int count)
        {
            if (position < 0)
                throw new Exception("Negative read position");
            if (count < 0)
                throw new Exception("Negative read count");
            if (position > streamLength)
                throw new Exception("Attempt to read beyond end of file");
            if (count > streamLength - position)
                throw new Exception("Attempt to read beyond end of file");
            var oldPosition = reader.BaseStream.Position;
            try
            {
                reader.BaseStream.Position = position;
                return reader.ReadBytes(count);
            }
            finally
            {
                reader.BaseStream.Position = oldPosition;
            }
        }

        /// <summary>
        /// Reads four bytes and reverses their order: bytes 00 00 01 00 read little-endian give
        /// 0x00010000, and the swap yields 0x00000100, i.e. 256.
        /// </summary>
        public int ReadBigEndianInt32()
        {
            uint bigEndianInt = (uint)ReadInt32();
            return
                (int)((bigEndianInt << 24) |
                    ((bigEndianInt << 8) & 0xFF0000) |
                    ((bigEndianInt >> 8) & 0xFF00) |
                    (bigEndianInt >> 24));
        }
    }
}
