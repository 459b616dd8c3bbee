/*
 * Reads unsigned integer fields of any bit width from a byte array, least significant bit first,
 * with a cursor that advances as fields are consumed. BitArray puts bit 0 of byte 0 first, so a
 * 12-bit field read from the start spans all of the first byte and the low four bits of the
 * second.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace TedsParser
{
    public class BitStream
    {
        private readonly BitArray _bits;
        private int _index;

        #region Constructors
        public BitStream(byte[] data)
        {
            _bits = new BitArray(data);
            _index = 0;
            AllBytes = data;
        }

        #endregion

        #region Properties

        public int Index => _index;

        public int Count => _bits.Count;

        public byte[] AllBytes { get; }

        #endregion

        #region Get/Set methods
        public byte[] GetBytes(int numBytes)
        {
            var retVal = new byte[numBytes];
            for (var i = 0; i < numBytes; i++)
            {
                retVal[i] = (byte)GetBitField(8);
            }
            return retVal;
        }

        /// <summary>
        /// Reads at the cursor and then moves the cursor past the field, so consecutive calls walk
        /// through the data in order.
        /// </summary>
        public int GetBitField(int length)
        {
            var retVal = GetBitField(_index, length);
            _index += length;
            return retVal;
        }

        /// <summary>
        /// Bit i of the field has weight 2^i; for example, bits 1,0,1 give 1 + 4 = 5. The cursor is
        /// not moved.
        /// </summary>
        public int GetBitField(int index, int length)
        {
            var retVal = 0;
            for (var i = 0; i < length; i++)
            {
                if (_bits[i + index])
                {
                    retVal += Convert.ToInt32(Math.Pow(2, i));
                }
            }
            return retVal;
        }

        public void Reset()
        {
            _index = 0;
        }

        /// <summary>
        /// Returns a new stream over the old bytes plus the new ones, with the same cursor
        /// position; this instance is left unchanged.
        /// </summary>
        public BitStream AddBytes(byte[] bytes)
        {
            var temp = new List<byte>(AllBytes);
            temp.AddRange(bytes);
            return new BitStream(temp.ToArray()) { _index = _index };
        }
        #endregion
    }
}
