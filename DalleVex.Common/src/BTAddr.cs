using System;
using System.Globalization;

namespace DalleVex.Common
{
    /// <summary>
    /// A Bluetooth device address (48 bits). It reads the twelve hex digits with or without ':' or
    /// '-' between the bytes, and writes them as 00:11:22:AA:BB:CC. Two addresses are equal when
    /// their bits are, and an address equals a text that reads as the same address.
    /// </summary>
    [Serializable]
    public sealed class BTAddr : IEquatable<BTAddr>
    {
        public static readonly BTAddr Empty = new BTAddr(0);

        private readonly ulong _value;

        private BTAddr(ulong value)
        {
            _value = value;
        }

        public BTAddr(string address)
            : this(Parse(address))
        {
        }

        public bool IsEmpty => _value == 0;

        /// <summary>Throws an ArgumentException, whose message says why, unless the text is an address.</summary>
        public static void ValidateAddress(string address)
        {
            Parse(address);
        }

        private static ulong Parse(string address)
        {
            if (address == null)
            {
                throw new ArgumentNullException(nameof(address));
            }
            var digits = address.Trim().Replace(":", string.Empty).Replace("-", string.Empty);
            ulong value;
            if (digits.Length != 12 || !ulong.TryParse(digits, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value))
            {
                throw new ArgumentException("'" + address + "' is not a Bluetooth address: it needs 12 hexadecimal digits, such as 00:11:22:AA:BB:CC.", nameof(address));
            }
            return value;
        }

        public override string ToString()
        {
            var digits = _value.ToString("X12", CultureInfo.InvariantCulture);
            var text = digits.Substring(0, 2);
            for (var i = 2; i < 12; i += 2)
            {
                text += ":" + digits.Substring(i, 2);
            }
            return text;
        }

        public bool Equals(BTAddr other)
        {
            return !ReferenceEquals(other, null) && other._value == _value;
        }

        public override bool Equals(object obj)
        {
            if (obj is string text)
            {
                try
                {
                    return Parse(text) == _value;
                }
                catch (ArgumentException)
                {
                    return false;
                }
            }
            return Equals(obj as BTAddr);
        }

        public override int GetHashCode()
        {
            return _value.GetHashCode();
        }

        public static bool operator ==(BTAddr left, BTAddr right)
        {
            return ReferenceEquals(left, null) ? ReferenceEquals(right, null) : left.Equals(right);
        }

        public static bool operator !=(BTAddr left, BTAddr right)
        {
            return !(left == right);
        }
    }
}
