using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DalleVex.Core
{
    /// <summary>
    /// Builds MATLAB Level 5 MAT-files: a 128-byte header followed by data elements (a tag of type
    /// and byte count, then the data padded to 8 bytes). Arrays are miMATRIX elements holding the
    /// array flags, the dimensions, the name and the data; cell arrays hold such elements as cells.
    /// </summary>
    public static class MatWriter
    {
        private const int MiInt8 = 1;
        private const int MiUInt16 = 4;
        private const int MiInt32 = 5;
        private const int MiUInt32 = 6;
        private const int MiDouble = 9;
        private const int MiMatrix = 14;
        private const byte MxCellClass = 1;
        private const byte MxCharClass = 4;
        private const byte MxDoubleClass = 6;
        private const int MaxNameLength = 63;

        /// <summary>Bytes being built up, little-endian.</summary>
        public sealed class ByteWriter
        {
            private readonly List<byte> _bytes = new List<byte>();

            public int Size => _bytes.Count;

            public byte[] ToArray => _bytes.ToArray();

            public void Add(ByteWriter other) => _bytes.AddRange(other._bytes);

            public void Add(byte[] bytes) => _bytes.AddRange(bytes);

            internal void AddInt32(int value) => Add(BitConverter.GetBytes(value));

            /// <summary>A data element: its tag, its data, and zeros up to a multiple of 8 bytes.</summary>
            internal void AddElement(int type, byte[] data)
            {
                AddInt32(type);
                AddInt32(data.Length);
                Add(data);
                Add(new byte[(8 - data.Length % 8) % 8]);
            }
        }

        /// <summary>The file header: descriptive text, no subsystem data, version 0x0100, "IM" for little-endian.</summary>
        public static ByteWriter MakeMatHeader()
        {
            var header = new ByteWriter();
            string text = "MATLAB 5.0 MAT-file, Platform: PCWIN, Created on: " + DateTime.Now.ToString("ddd MMM dd HH:mm:ss yyyy", System.Globalization.CultureInfo.InvariantCulture);
            byte[] textBytes = Encoding.ASCII.GetBytes(text.PadRight(116).Substring(0, 116));
            header.Add(textBytes);
            header.Add(new byte[8]);
            header.Add(BitConverter.GetBytes((short)0x0100));
            header.Add(Encoding.ASCII.GetBytes("IM"));
            return header;
        }

        /// <summary>A 1 x n char array; a null name makes an unnamed array, as cells are.</summary>
        public static ByteWriter MakeCharArray(string name, string text)
        {
            text = text ?? string.Empty;
            byte[] chars = text.SelectMany(c => BitConverter.GetBytes((ushort)c)).ToArray();
            return MakeMatrix(MxCharClass, name, new[] { text.Length == 0 ? 0 : 1, text.Length }, body => body.AddElement(MiUInt16, chars));
        }

        /// <summary>An n x 1 double array; null makes an empty (0 x 0) array.</summary>
        public static ByteWriter MakeNumericArray(string name, double[] values)
        {
            int[] dims = values == null ? new[] { 0, 0 } : new[] { values.Length, 1 };
            byte[] data = values == null ? new byte[0] : values.SelectMany(BitConverter.GetBytes).ToArray();
            return MakeMatrix(MxDoubleClass, name, dims, body => body.AddElement(MiDouble, data));
        }

        /// <summary>A rows x columns cell array of the cells in data, given column by column.</summary>
        public static ByteWriter MakeCellArray(string name, int rows, int columns, ByteWriter data)
        {
            return MakeMatrix(MxCellClass, name, new[] { rows, columns }, body => body.Add(data));
        }

        /// <summary>
        /// A valid MATLAB variable name: letters, digits and underscores, starting with a letter
        /// (an "x" is put in front otherwise), at most 63 characters.
        /// </summary>
        public static string SanitizeVariableName(string name)
        {
            var sb = new StringBuilder();
            foreach (char c in name ?? string.Empty)
            {
                sb.Append(c < 128 && char.IsLetterOrDigit(c) ? c : '_');
            }
            if (sb.Length == 0 || !char.IsLetter(sb[0]))
            {
                sb.Insert(0, 'x');
            }
            return sb.Length > MaxNameLength ? sb.ToString(0, MaxNameLength) : sb.ToString();
        }

        private static ByteWriter MakeMatrix(byte mxClass, string name, int[] dims, Action<ByteWriter> addData)
        {
            var body = new ByteWriter();
            body.AddElement(MiUInt32, new byte[] { mxClass, 0, 0, 0, 0, 0, 0, 0 });
            body.AddElement(MiInt32, dims.SelectMany(BitConverter.GetBytes).ToArray());
            body.AddElement(MiInt8, Encoding.ASCII.GetBytes(name ?? string.Empty));
            addData(body);
            var matrix = new ByteWriter();
            matrix.AddInt32(MiMatrix);
            matrix.AddInt32(body.Size);
            matrix.Add(body);
            return matrix;
        }
    }
}
