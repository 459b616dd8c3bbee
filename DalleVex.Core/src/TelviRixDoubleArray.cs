using System;
using System.Collections;
using System.Collections.Generic;

namespace DalleVex.Core
{
    /// <summary>
    /// An array of doubles as result data holds it. It stands for the array it was made from, not
    /// a copy: writing an element writes the array, and it converts to and from double[] freely.
    /// </summary>
    public sealed class TelviRixDoubleArray : IEnumerable<double>
    {
        private readonly double[] _values;

        public TelviRixDoubleArray(double[] values)
        {
            _values = values ?? throw new ArgumentNullException(nameof(values));
        }

        public int Length
        {
            get { return _values.Length; }
        }

        public double this[int index]
        {
            get { return _values[index]; }
            set { _values[index] = value; }
        }

        /// <summary>Whether both hold the same values in the same order (NaN equals NaN).</summary>
        public bool AreArraysEqual(double[] other)
        {
            if (other == null || other.Length != _values.Length)
                return false;
            for (int i = 0; i < _values.Length; i++)
            {
                if (!_values[i].Equals(other[i]))
                    return false;
            }
            return true;
        }

        public static implicit operator double[](TelviRixDoubleArray array)
        {
            return array?._values;
        }

        public static implicit operator TelviRixDoubleArray(double[] values)
        {
            return values == null ? null : new TelviRixDoubleArray(values);
        }

        public IEnumerator<double> GetEnumerator()
        {
            return ((IEnumerable<double>)_values).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _values.GetEnumerator();
        }
    }
}
