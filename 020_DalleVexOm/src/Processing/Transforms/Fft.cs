using System;

namespace DalleVex.Processing.Transforms
{
    /// <summary>The FFT transform's facts that the settings use.</summary>
    public static class Fft
    {
        /// <summary>
        /// The lengths the FFT computes fast: those with no prime factor above 5 (2^a 3^b 5^c).
        /// Stepping a length goes to the next such length up or down.
        /// </summary>
        public static class GoodLengths
        {
            public static bool IsGood(int length)
            {
                if (length < 1)
                    return false;
                foreach (int factor in new[] { 2, 3, 5 })
                {
                    while (length % factor == 0)
                        length /= factor;
                }
                return length == 1;
            }

            /// <summary>The smallest good length above the given one.</summary>
            public static int Increment(int length)
            {
                int next = Math.Max(length, 0) + 1;
                while (!IsGood(next))
                    next++;
                return next;
            }

            /// <summary>The largest good length below the given one; 1, the shortest, stays.</summary>
            public static int Decrement(int length)
            {
                int previous = length - 1;
                while (previous > 1 && !IsGood(previous))
                    previous--;
                return Math.Max(previous, 1);
            }
        }
    }
}
