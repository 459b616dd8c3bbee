using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;

namespace DalleVex.Processing.Transforms
{
    /// <summary>The FFT transform, and its facts that the settings use.</summary>
    public static class Fft
    {
        /// <summary>
        /// The discrete Fourier transform of <paramref name="x"/> (X[k] = sum of x[n] e^(-2 pi i k n / N)), of any
        /// length: the factors 2, 3 and 5 of the length are split off in turn, so the good lengths transform fast.
        /// </summary>
        public static Complex[] Transform(IReadOnlyList<Complex> x)
        {
            int n = x.Count;
            int p = new[] { 2, 3, 5 }.FirstOrDefault(f => n % f == 0);
            if (n < 2 || p == 0)
                p = n;
            int m = n / p;
            Complex[][] parts = Enumerable.Range(0, p)
                .Select(r => m == 1 ? new[] { x[r] } : Transform(Enumerable.Range(0, m).Select(j => x[j * p + r]).ToArray())).ToArray();
            var result = new Complex[n];
            for (int k = 0; k < n; k++)
            {
                Complex sum = Complex.Zero;
                for (int r = 0; r < p; r++)
                    sum += parts[r][k % m] * Complex.FromPolarCoordinates(1, -2 * Math.PI * ((long)r * k % n) / n);
                result[k] = sum;
            }
            return result;
        }

        /// <summary>The transform of real samples.</summary>
        public static Complex[] Transform(IEnumerable<double> samples)
        {
            return Transform(samples.Select(v => new Complex(v, 0)).ToArray());
        }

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
