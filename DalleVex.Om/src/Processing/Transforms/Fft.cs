using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using DalleVex.API;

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
            if (n > 1 && (n & (n - 1)) == 0)
                return PowerOfTwo(x);
            if (n > 64 && !GoodLengths.IsGood(n))
                return Bluestein(x);
            int m = n / p;
            Complex[][] parts = Enumerable.Range(0, p)
                .Select(r => m == 1 ? new[] { x[r] } : Transform(Enumerable.Range(0, m).Select(j => x[j * p + r]).ToArray())).ToArray();
            var result = new Complex[n];
            var twiddle = new Complex[n];
            for (int j = 0; j < n; j++)
                twiddle[j] = Complex.FromPolarCoordinates(1, -2 * Math.PI * j / n);
            for (int k = 0; k < n; k++)
            {
                Complex sum = Complex.Zero;
                for (int r = 0; r < p; r++)
                    sum += parts[r][k % m] * twiddle[(int)((long)r * k % n)];
                result[k] = sum;
            }
            return result;
        }

        /// <summary>The transform of real samples.</summary>
        public static Complex[] Transform(IEnumerable<double> samples)
        {
            return Transform(samples.Select(v => new Complex(v, 0)).ToArray());
        }

        /// <summary>A power-of-two length, in place: the samples in bit-reversed order, then butterflies of growing size.</summary>
        private static Complex[] PowerOfTwo(IReadOnlyList<Complex> x)
        {
            int n = x.Count;
            var a = new Complex[n];
            for (int i = 0, j = 0; i < n; i++)
            {
                a[j] = x[i];
                int bit = n >> 1;
                for (; (j & bit) != 0; bit >>= 1)
                    j ^= bit;
                j ^= bit;
            }
            for (int size = 2; size <= n; size <<= 1)
            {
                Complex step = Complex.FromPolarCoordinates(1, -2 * Math.PI / size);
                for (int start = 0; start < n; start += size)
                {
                    Complex w = Complex.One;
                    for (int k = 0; k < size / 2; k++)
                    {
                        Complex u = a[start + k], v = a[start + k + size / 2] * w;
                        a[start + k] = u + v;
                        a[start + k + size / 2] = u - v;
                        w *= step;
                    }
                }
            }
            return a;
        }

        /// <summary>
        /// A length (above 64) with a factor other than 2, 3 and 5, as a convolution at a power of two
        /// (Bluestein): X[k] = w[k]·Σ (x[n]·w[n])·w*[k−n], w[n] = e^(−iπn²/N).
        /// </summary>
        private static Complex[] Bluestein(IReadOnlyList<Complex> x)
        {
            int n = x.Count, size = 1;
            while (size < 2 * n - 1)
                size *= 2;
            Complex[] w = Enumerable.Range(0, n).Select(k => Complex.FromPolarCoordinates(1, -Math.PI * ((long)k * k % (2 * n)) / n)).ToArray();
            var a = new Complex[size];
            var b = new Complex[size];
            for (int k = 0; k < n; k++)
            {
                a[k] = x[k] * w[k];
                b[k] = b[(size - k) % size] = Complex.Conjugate(w[k]);
            }
            Complex[] fa = Transform(a), fb = Transform(b);
            Complex[] c = Inverse(fa.Select((v, i) => v * fb[i]).ToArray());
            return Enumerable.Range(0, n).Select(k => w[k] * c[k]).ToArray();
        }

        /// <summary>The inverse transform: x[n] = (1/N)·Σ X[k]·e^(2πikn/N).</summary>
        public static Complex[] Inverse(IReadOnlyList<Complex> spectrum)
        {
            int n = spectrum.Count;
            return Transform(spectrum.Select(Complex.Conjugate).ToArray()).Select(v => Complex.Conjugate(v) / n).ToArray();
        }

        /// <summary>
        /// The window of <paramref name="length"/> points: none (rectangular), Hann, flat-top,
        /// 3- and 4-term Blackman-Harris, or Dolph-Chebyshev with its sidelobes at 150, 200 or
        /// 250 dB (equiripple: 150 dB).
        /// </summary>
        public static double[] Window(WindowType type, int length)
        {
            double[] cosines;
            switch (type)
            {
                case WindowType.Hann:
                    cosines = new[] { 0.5, 0.5 };
                    break;
                case WindowType.FlatTop:
                    cosines = new[] { 0.21557895, 0.41663158, 0.277263158, 0.083578947, 0.006947368 };
                    break;
                case WindowType.BlackmanHarris:
                    cosines = new[] { 0.42323, 0.49755, 0.07922 };
                    break;
                case WindowType.BlackmanHarris4:
                    cosines = new[] { 0.35875, 0.48829, 0.14128, 0.01168 };
                    break;
                case WindowType.Equiripple:
                case WindowType.Dolph150:
                    return Chebyshev(length, 150);
                case WindowType.Dolph200:
                    return Chebyshev(length, 200);
                case WindowType.Dolph250:
                    return Chebyshev(length, 250);
                default:
                    cosines = new[] { 1.0 };
                    break;
            }
            return Enumerable.Range(0, length).Select(i => cosines.Select((a, k) => (k % 2 == 0 ? a : -a) * Math.Cos(2 * Math.PI * k * i / length)).Sum()).ToArray();
        }

        /// <summary>
        /// The periodic Dolph-Chebyshev window: the symmetric one of one point more (odd), whose
        /// transform is T(M−1)(x0·cos(πk/M)), without its last point; its peak is 1.
        /// </summary>
        private static double[] Chebyshev(int length, double sidelobeDb)
        {
            int m = length % 2 == 0 ? length + 1 : length;
            double order = m - 1;
            double x0 = Math.Cosh(Acosh(Math.Pow(10, sidelobeDb / 20)) / order);
            var spectrum = new Complex[m];
            for (int k = 0; k < m; k++)
            {
                double x = Math.Abs(x0 * Math.Cos(Math.PI * k / m));
                spectrum[k] = x <= 1 ? Math.Cos(order * Math.Acos(x)) : Math.Cosh(order * Acosh(x));
            }
            double[] half = Transform(spectrum).Select(v => v.Real).Take((m + 1) / 2).ToArray();
            double[] w = half.Skip(1).Reverse().Concat(half).Take(length).ToArray();
            double peak = w.Max(v => Math.Abs(v));
            return w.Select(v => Math.Abs(v) / peak).ToArray();
        }

        private static double Acosh(double x)
        {
            return Math.Log(x + Math.Sqrt(x * x - 1));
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
