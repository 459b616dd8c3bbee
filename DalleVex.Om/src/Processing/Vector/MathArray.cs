/*
 * Wraps a double array so that element-wise arithmetic can be written with operators. Every
 * operator builds a new array, through Map for an array with a number or for a single array, or
 * through Combine for two arrays, and leaves its operands unchanged. The indexer, by contrast,
 * writes straight into the wrapped array.
 */
using System;
using System.Linq;

namespace DalleVex.Processing.Vector
{
    /// <summary>
    /// An array of doubles with element-wise arithmetic. Operators give new arrays; two arrays in
    /// one operation must be of the same length.
    /// </summary>
    public sealed class MathArray
    {
        public MathArray(double[] data)
        {
            Data = data ?? throw new ArgumentNullException(nameof(data));
        }

        public MathArray(int length)
        {
            Data = new double[length];
        }

        /// <summary>The values; the array itself, not a copy.</summary>
        public double[] Data { get; }

        public int Length
        {
            get { return Data.Length; }
        }

        public double this[int index]
        {
            get { return Data[index]; }
            set { Data[index] = value; }
        }

        /// <summary>The elements from <paramref name="first"/> to <paramref name="last"/>, both included.</summary>
        public static MathArray Subset(MathArray source, int first, int last)
        {
            // last may be first - 1, which asks for an empty subset. For example, first 2 and last
            // 1 give a zero-length array, while first 2 and last 0 are refused.
            if (first < 0 || last >= source.Length || last < first - 1)
                throw new ArgumentOutOfRangeException(nameof(first), "No elements " + first + " to " + last + " in an array of " + source.Length + ".");
            var result = new double[last - first + 1];
            Array.Copy(source.Data, first, result, 0, result.Length);
            return new MathArray(result);
        }

        public static implicit operator MathArray(double[] data)
        {
            // A null array converts to null instead of reaching the constructor, which refuses
            // null.
            return data == null ? null : new MathArray(data);
        }

        public static explicit operator double[](MathArray array)
        {
            return array?.Data;
        }

        public static MathArray operator +(MathArray a, MathArray b) => Combine(a, b, (x, y) => x + y);

        public static MathArray operator -(MathArray a, MathArray b) => Combine(a, b, (x, y) => x - y);

        public static MathArray operator *(MathArray a, MathArray b) => Combine(a, b, (x, y) => x * y);

        /// <summary>
        /// Division follows double rules, so dividing by a zero element gives an infinity or NaN
        /// rather than an exception.
        /// </summary>
        public static MathArray operator /(MathArray a, MathArray b) => Combine(a, b, (x, y) => x / y);

        public static MathArray operator +(MathArray a, double b) => Map(a, x => x + b);

        public static MathArray operator +(double a, MathArray b) => Map(b, x => a + x);

        public static MathArray operator -(MathArray a, double b) => Map(a, x => x - b);

        /// <summary>
        /// The number comes first here, so 10 - {1, 2} gives {9, 8}.
        /// </summary>
        public static MathArray operator -(double a, MathArray b) => Map(b, x => a - x);

        public static MathArray operator *(MathArray a, double b) => Map(a, x => x * b);

        public static MathArray operator *(double a, MathArray b) => Map(b, x => a * x);

        public static MathArray operator /(MathArray a, double b) => Map(a, x => x / b);

        /// <summary>
        /// For example, 1 / {2, 0} gives {0.5, +infinity}.
        /// </summary>
        public static MathArray operator /(double a, MathArray b) => Map(b, x => a / x);

        public static MathArray operator -(MathArray a) => Map(a, x => -x);

        private static MathArray Map(MathArray a, Func<double, double> f)
        {
            return new MathArray(a.Data.Select(f).ToArray());
        }

        private static MathArray Combine(MathArray a, MathArray b, Func<double, double, double> f)
        {
            // Lengths are checked before any work, so {1, 2} + {1, 2, 3} throws and produces
            // nothing.
            if (a.Length != b.Length)
                throw new ArgumentException("The arrays are of different lengths (" + a.Length + " and " + b.Length + ").");
            var result = new double[a.Length];
            for (int i = 0; i < result.Length; i++)
                result[i] = f(a.Data[i], b.Data[i]);
            return new MathArray(result);
        }
    }
}
