using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using DalleVex.API;

namespace DalleVex.Processing.Measurements.Chirp
{
    /// <summary>
    /// Thiele-Small parameters of a loudspeaker in free air, fitted to its measured electrical
    /// impedance between two frequencies. Every model has the DC resistance Re and the motional
    /// resonance, a parallel resonance of height R02 whose half-power points are f01 and f02
    /// (resonance fs = √(f01·f02), Q = fs / (f02 − f01)); they differ in the voice coil's
    /// high-frequency part:
    /// - LinearModel: jωL2 + A02·ω (an inductance and a loss rising linearly with frequency);
    ///   R02, Re, f01, f02, L2, A02.
    /// - BiquadraticModel: the linear model with a second resonance (height and Q) where the linear
    ///   fit leaves its largest error; the values of the linear model, then magnitude and Q.
    /// - ModifiedFataModel: FataEcd·(jω)^k (the eddy current semi-inductance) in series with L2
    ///   parallel R2, all shunted by the winding capacitance C2; R02, Re, f01, f02, L2, C2, R2, k,
    ///   FataEcd.
    /// The fit is a least-squares fit of the complex impedance (Levenberg-Marquardt), every value
    /// kept at zero or above.
    /// </summary>
    public static class ThieleSmall
    {
        /// <summary>The error value of a fit that succeeded.</summary>
        public const APError Success = (APError)(-1);

        private const int MinimumPoints = 8;

        /// <summary>The parameters a fit of the model gives, in the order of its values; none for another model.</summary>
        public static ThieleSmallParameter[] ParametersOf(ThieleSmallModelFit model)
        {
            var linear = new[] { ThieleSmallParameter.R02, ThieleSmallParameter.Re, ThieleSmallParameter.f01, ThieleSmallParameter.f02, ThieleSmallParameter.L2 };
            switch (model)
            {
                case ThieleSmallModelFit.LinearModel:
                    return linear.Concat(new[] { ThieleSmallParameter.A02 }).ToArray();
                case ThieleSmallModelFit.BiquadraticModel:
                    return linear.Concat(new[] { ThieleSmallParameter.A02, ThieleSmallParameter.SecondResonanceMagniture, ThieleSmallParameter.SecondResonanceQ }).ToArray();
                case ThieleSmallModelFit.ModifiedFataModel:
                    return linear.Concat(new[] { ThieleSmallParameter.C2, ThieleSmallParameter.R2, ThieleSmallParameter.k, ThieleSmallParameter.FataEcd }).ToArray();
                default:
                    return new ThieleSmallParameter[0];
            }
        }

        /// <param name="frequency">The frequencies of the impedance trace.</param>
        /// <param name="real">The real part of the impedance at each frequency.</param>
        /// <param name="imaginary">The imaginary part of the impedance at each frequency.</param>
        /// <param name="dcResistance">Re, or null to take it from the impedance at the lowest frequency.</param>
        /// <returns>The model's parameters in the order above; null when <paramref name="error"/> is not <see cref="Success"/>.</returns>
        public static double[] ComputeFreeAirTsParams(double[] frequency, double[] real, double[] imaginary, double fitMin, double fitMax,
            double? dcResistance, ThieleSmallModelFit model, out APError error)
        {
            error = Success;
            if (frequency == null || real == null || imaginary == null || frequency.Length != real.Length || frequency.Length != imaginary.Length)
            {
                error = APError.DataArrayLengthMismatch;
                return null;
            }
            if (!(fitMin > 0) || !(fitMax > fitMin))
            {
                error = APError.InvalidFrequencyRangeForFit;
                return null;
            }
            if (model != ThieleSmallModelFit.LinearModel && model != ThieleSmallModelFit.BiquadraticModel && model != ThieleSmallModelFit.ModifiedFataModel)
            {
                error = APError.StandardModelNotValid;
                return null;
            }

            int[] band = Enumerable.Range(0, frequency.Length).Where(i => frequency[i] >= fitMin && frequency[i] <= fitMax && frequency[i] > 0).OrderBy(i => frequency[i]).ToArray();
            if (band.Length < MinimumPoints)
            {
                error = APError.InvalidFrequencyRangeForFit;
                return null;
            }
            double[] f = band.Select(i => frequency[i]).ToArray();
            Complex[] z = band.Select(i => new Complex(real[i], imaginary[i])).ToArray();

            double re = dcResistance ?? real[Enumerable.Range(0, frequency.Length).Where(i => frequency[i] > 0).OrderBy(i => frequency[i]).First()];
            double[] start = StartResonance(f, z, re);
            if (start == null)
            {
                error = APError.FailedToDetermineThieleSmallParams;
                return null;
            }

            // Linear model first: every model starts from its resonance and voice coil values.
            double top = f[f.Length - 1];
            double l2 = Math.Max(1e-6, (z[z.Length - 1].Imaginary) / (2 * Math.PI * top));
            double[] linear = Fit(new[] { start[0], re, start[1], start[2], l2, 0 }, dcResistance.HasValue, (p, x) => Linear(p, x), f, z);
            if (linear == null)
            {
                error = APError.FailedToDetermineThieleSmallParams;
                return null;
            }
            double[] result = linear;
            if (model == ThieleSmallModelFit.BiquadraticModel)
            {
                double f2 = f[Enumerable.Range(0, f.Length).OrderByDescending(i => (z[i] - Linear(linear, f[i])).Magnitude).First()];
                result = Fit(linear.Concat(new[] { 0.1, 5.0 }).ToArray(), dcResistance.HasValue,
                    (p, x) => Linear(p, x) + Resonance(p[6], f2, p[7], x), f, z);
            }
            else if (model == ThieleSmallModelFit.ModifiedFataModel)
            {
                result = Fit(new[] { linear[0], linear[1], linear[2], linear[3], linear[4], 1e-9, 100.0, 0.7, Math.Max(1e-6, linear[5]) },
                    dcResistance.HasValue, (p, x) => Fata(p, x), f, z);
            }
            if (result == null || result.Any(v => double.IsNaN(v) || double.IsInfinity(v)))
            {
                error = APError.FailedToDetermineThieleSmallParams;
                return null;
            }
            return result;
        }

        /// <summary>R02, f01, f02 from the largest impedance in the band and its half-power points.</summary>
        private static double[] StartResonance(double[] f, Complex[] z, double re)
        {
            int peak = Enumerable.Range(0, f.Length).OrderByDescending(i => z[i].Real).First();
            double height = z[peak].Real - re;
            if (!(height > 0) || peak == 0 || peak == f.Length - 1)
                return null;
            double half = re + height / 2;
            int lo = peak, hi = peak;
            while (lo > 0 && z[lo].Real > half) lo--;
            while (hi < f.Length - 1 && z[hi].Real > half) hi++;
            double f01 = lo < peak ? f[lo] : f[peak] / 1.2;
            double f02 = hi > peak ? f[hi] : f[peak] * 1.2;
            return new[] { height, f01, f02 };
        }

        private static Complex Resonance(double height, double fs, double q, double f)
        {
            return height / new Complex(1, q * (f / fs - fs / f));
        }

        private static Complex Motional(double[] p, double f)
        {
            double fs = Math.Sqrt(p[2] * p[3]);
            return Resonance(p[0], fs, fs / (p[3] - p[2]), f);
        }

        private static Complex Linear(double[] p, double f)
        {
            double w = 2 * Math.PI * f;
            return p[1] + Motional(p, f) + new Complex(p[5] * w, w * p[4]);
        }

        private static Complex Fata(double[] p, double f)
        {
            double w = 2 * Math.PI * f;
            Complex jw = new Complex(0, w);
            Complex inductor = p[6] * jw * p[4] / (p[6] + jw * p[4]);
            Complex series = p[1] + Motional(p, f) + inductor + p[8] * Complex.Pow(jw, p[7]);
            return series / (1 + jw * p[5] * series);
        }

        /// <summary>
        /// Levenberg-Marquardt on the real and imaginary residuals; each parameter moves relative to
        /// its own size. Re (index 1) stays where it was given. Null when the fit gives no
        /// resonance (f02 not above f01) or no finite values.
        /// </summary>
        private static double[] Fit(double[] start, bool fixRe, Func<double[], double, Complex> model, double[] f, Complex[] z)
        {
            int n = start.Length;
            double[] p = (double[])start.Clone();
            double[] scale = p.Select(v => Math.Max(Math.Abs(v), 1e-9)).ToArray();
            double lambda = 1e-3;
            double cost = Cost(p, model, f, z);
            for (int iteration = 0; iteration < 200 && !double.IsNaN(cost); iteration++)
            {
                double[] r = Residuals(p, model, f, z);
                var jacobian = new double[r.Length, n];
                for (int k = 0; k < n; k++)
                {
                    if (fixRe && k == 1)
                        continue;
                    double h = 1e-6 * scale[k];
                    double[] q = (double[])p.Clone();
                    q[k] += h;
                    double[] rq = Residuals(q, model, f, z);
                    for (int i = 0; i < r.Length; i++)
                        jacobian[i, k] = (rq[i] - r[i]) / h * scale[k];
                }
                bool improved = false;
                while (lambda < 1e12)
                {
                    double[] step = Solve(jacobian, r, n, lambda);
                    double[] q = p.Select((v, k) => Math.Max(0, v - (step == null ? 0 : step[k] * scale[k]))).ToArray();
                    double c = step == null ? double.NaN : Cost(q, model, f, z);
                    if (c < cost)
                    {
                        bool converged = cost - c < 1e-12 * cost;
                        p = q;
                        cost = c;
                        lambda = Math.Max(lambda / 10, 1e-12);
                        improved = !converged;
                        break;
                    }
                    lambda *= 10;
                }
                if (!improved)
                    break;
            }
            if (!(p[3] > p[2]) || !(p[2] > 0) || p.Any(v => double.IsNaN(v) || double.IsInfinity(v)))
                return null;
            return p;
        }

        private static double[] Residuals(double[] p, Func<double[], double, Complex> model, double[] f, Complex[] z)
        {
            var r = new double[2 * f.Length];
            for (int i = 0; i < f.Length; i++)
            {
                Complex d = model(p, f[i]) - z[i];
                r[2 * i] = d.Real;
                r[2 * i + 1] = d.Imaginary;
            }
            return r;
        }

        private static double Cost(double[] p, Func<double[], double, Complex> model, double[] f, Complex[] z)
        {
            // Every value of the models is a height, frequency, resistance, inductance,
            // capacitance or exponent: none below zero.
            if (!(p[3] > p[2]) || !(p[2] > 0) || p.Any(v => v < 0))
                return double.PositiveInfinity;
            double c = Residuals(p, model, f, z).Sum(v => v * v);
            return double.IsNaN(c) ? double.PositiveInfinity : c;
        }

        /// <summary>Solves (JᵀJ + λ·diag(JᵀJ)) x = Jᵀr by Gaussian elimination; null when singular.</summary>
        private static double[] Solve(double[,] j, double[] r, int n, double lambda)
        {
            var a = new double[n, n + 1];
            for (int k = 0; k < n; k++)
            {
                for (int l = 0; l < n; l++)
                {
                    double s = 0;
                    for (int i = 0; i < r.Length; i++)
                        s += j[i, k] * j[i, l];
                    a[k, l] = s;
                }
                double b = 0;
                for (int i = 0; i < r.Length; i++)
                    b += j[i, k] * r[i];
                a[k, n] = b;
                a[k, k] += lambda * Math.Max(a[k, k], 1e-12);
            }
            for (int c = 0; c < n; c++)
            {
                int pivot = Enumerable.Range(c, n - c).OrderByDescending(row => Math.Abs(a[row, c])).First();
                if (Math.Abs(a[pivot, c]) < 1e-300)
                    return null;
                for (int col = 0; col <= n; col++)
                {
                    double t = a[c, col]; a[c, col] = a[pivot, col]; a[pivot, col] = t;
                }
                for (int row = 0; row < n; row++)
                {
                    if (row == c) continue;
                    double factor = a[row, c] / a[c, c];
                    for (int col = c; col <= n; col++)
                        a[row, col] -= factor * a[c, col];
                }
            }
            return Enumerable.Range(0, n).Select(k => a[k, n] / a[k, k]).ToArray();
        }
    }
}
