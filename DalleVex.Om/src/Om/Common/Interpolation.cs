using System;
using System.Collections.Generic;

namespace DalleVex.Om.Common
{
    /// <summary>
    /// Maps values onto graph positions and resamples data for drawing. A logarithmic axis is
    /// spaced by the logarithm of its values, so it needs positive values.
    /// </summary>
    public static class Interpolation
    {
        /// <summary>Keeps a position within what GDI+ can draw.</summary>
        private const double MaxPosition = 1e7;

        /// <summary>
        /// The position of <paramref name="value"/> on an axis of <paramref name="numPoints"/>
        /// positions (0 to numPoints - 1) from <paramref name="min"/> to <paramref name="max"/>.
        /// </summary>
        public static int Value2GraphIdx(double value, double min, double max, int numPoints, bool log)
        {
            double span = log ? Math.Log(max / min) : max - min;
            double offset = log ? Math.Log(value / min) : value - min;
            double position = span == 0 ? 0 : offset / span * (numPoints - 1);
            return (int)Math.Round(Clamp(position));
        }

        /// <summary>
        /// The position of <paramref name="value"/> on an axis starting at <paramref name="min"/>
        /// with <paramref name="scalingFactor"/> axis units (natural-log units on a log axis) per
        /// position.
        /// </summary>
        public static double Value2GraphIdx(double value, double min, double scalingFactor, bool log)
        {
            double offset = log ? Math.Log(value / min) : value - min;
            return Clamp(offset / scalingFactor);
        }

        /// <summary>The axis value at a position; the inverse of <see cref="Value2GraphIdx(double,double,double,int,bool)"/>.</summary>
        public static double GraphIdx2XValue(double index, double min, double max, int numPoints, bool log)
        {
            double fraction = numPoints <= 1 ? 0 : index / (numPoints - 1);
            return log ? min * Math.Pow(max / min, fraction) : min + fraction * (max - min);
        }

        /// <summary>
        /// The y at <paramref name="x"/> on the straight line through (x1, y1) and (x2, y2),
        /// straight on the axes' own scales (logarithmic where the flags say so).
        /// </summary>
        public static double LinInterpY(double y1, double y2, double x, double x1, double x2, bool xlog = false, bool ylog = false)
        {
            if (x1 == x2)
                return y1;
            double t = xlog ? Math.Log(x / x1) / Math.Log(x2 / x1) : (x - x1) / (x2 - x1);
            return ylog ? y1 * Math.Pow(y2 / y1, t) : y1 + t * (y2 - y1);
        }

        /// <summary>The x at which the line through (x1, y1) and (x2, y2) reaches <paramref name="y"/>.</summary>
        public static double LinInterpX(double x1, double x2, double y, double y1, double y2, bool xlog = false, bool ylog = false)
        {
            return LinInterpY(x1, x2, y, y1, y2, ylog, xlog);
        }

        /// <summary>
        /// The value of a limit curve at <paramref name="x"/>: straight between its points on the
        /// axes' scales, and the end value beyond its ends. The curve's x values must ascend.
        /// </summary>
        public static double InterpolateYLimit(double x, double[] xs, double[] ys, bool xlog, bool ylog)
        {
            if (xs.Length == 0)
                return double.NaN;
            if (x <= xs[0])
                return ys[0];
            int last = xs.Length - 1;
            if (x >= xs[last])
                return ys[last];
            int hi = UpperIndex(xs, x);
            return LinInterpY(ys[hi - 1], ys[hi], x, xs[hi - 1], xs[hi], xlog, ylog);
        }

        /// <summary>
        /// Resamples data to <paramref name="numPoints"/> x positions spread evenly (on the axis'
        /// scale) from <paramref name="min"/> to <paramref name="max"/>. Between data points the
        /// value follows the interpolation type: none or original holds the last point's value, a
        /// spline type draws a natural cubic spline, monotone a cubic that never overshoots, and
        /// every other type a straight line. Positions outside the data get NaN, or are left out
        /// when <paramref name="onlyWithinData"/> is set. The data's x values must ascend.
        /// </summary>
        public static void InterpolatePoints(InterpolationType type, int numPoints, double min, double max, bool log,
            double[] x, double[] y, out double[] xOut, out double[] yOut, bool onlyWithinData = false)
        {
            double[] grid = new double[numPoints];
            for (int i = 0; i < numPoints; i++)
                grid[i] = GraphIdx2XValue(i, min, max, numPoints, log);
            double[] values = InterpolateAt(type, x, y, grid, log);
            if (!onlyWithinData)
            {
                xOut = grid;
                yOut = values;
                return;
            }
            int n = Math.Min(x.Length, y.Length);
            var keep = new List<int>();
            for (int i = 0; i < numPoints; i++)
            {
                if (n > 0 && grid[i] >= x[0] && grid[i] <= x[n - 1])
                    keep.Add(i);
            }
            xOut = keep.ConvertAll(i => grid[i]).ToArray();
            yOut = keep.ConvertAll(i => values[i]).ToArray();
        }

        /// <summary>
        /// The values of the data at the x values <paramref name="at"/>, by the interpolation type
        /// (see <see cref="InterpolatePoints"/>), spaced by the logarithm of x when
        /// <paramref name="log"/> is set; NaN outside the data. The data's x values must ascend.
        /// </summary>
        public static double[] InterpolateAt(InterpolationType type, double[] x, double[] y, double[] at, bool log)
        {
            int n = Math.Min(x.Length, y.Length);
            double[] u = log ? Array.ConvertAll(x, v => Math.Log(v)) : x;
            double[] slopes = null;
            if (type == InterpolationType.CubicSpline || type == InterpolationType.SplineInterpolate || type == InterpolationType.Smooth)
                slopes = SplineSlopes(u, y, n);
            else if (type == InterpolationType.Monotone)
                slopes = MonotoneSlopes(u, y, n);

            var result = new double[at.Length];
            for (int i = 0; i < at.Length; i++)
            {
                double ui = log ? Math.Log(at[i]) : at[i];
                double yi = double.NaN;
                if (n > 0 && ui >= u[0] && ui <= u[n - 1])
                {
                    int hi = n == 1 ? 0 : Math.Max(1, UpperIndex(u, ui));
                    int lo = Math.Max(0, hi - 1);
                    if (n == 1 || ui == u[hi])
                        yi = y[hi];
                    else if (type == InterpolationType.None || type == InterpolationType.Original)
                        yi = y[lo];
                    else if (slopes != null)
                        yi = Hermite(u[lo], u[hi], y[lo], y[hi], slopes[lo], slopes[hi], ui);
                    else
                        yi = y[lo] + (ui - u[lo]) / (u[hi] - u[lo]) * (y[hi] - y[lo]);
                }
                result[i] = yi;
            }
            return result;
        }

        /// <summary>
        /// Thins points to at most one per position of an axis of <paramref name="numPoints"/>
        /// positions, keeping the first point at each position. Returns the x values and the y
        /// values.
        /// </summary>
        public static double[][] ReduceLimitFailures(double min, double max, int numPoints, bool log, double[] x, double[] y)
        {
            var xs = new List<double>();
            var ys = new List<double>();
            var taken = new HashSet<int>();
            for (int i = 0; i < Math.Min(x.Length, y.Length); i++)
            {
                if (double.IsNaN(x[i]) || double.IsNaN(y[i]))
                    continue;
                if (taken.Add(Value2GraphIdx(x[i], min, max, numPoints, log)))
                {
                    xs.Add(x[i]);
                    ys.Add(y[i]);
                }
            }
            return new[] { xs.ToArray(), ys.ToArray() };
        }

        /// <summary>The index of the first value at or above <paramref name="value"/> (values ascending).</summary>
        private static int UpperIndex(double[] values, double value)
        {
            int index = Array.BinarySearch(values, value);
            return index >= 0 ? index : ~index;
        }

        private static double Clamp(double position)
        {
            if (double.IsNaN(position))
                return position;
            return Math.Max(-MaxPosition, Math.Min(MaxPosition, position));
        }

        private static double Hermite(double x0, double x1, double y0, double y1, double m0, double m1, double x)
        {
            double h = x1 - x0;
            double t = (x - x0) / h;
            double t2 = t * t, t3 = t2 * t;
            return (2 * t3 - 3 * t2 + 1) * y0 + (t3 - 2 * t2 + t) * h * m0 + (-2 * t3 + 3 * t2) * y1 + (t3 - t2) * h * m1;
        }

        /// <summary>Slopes of the natural cubic spline through the points.</summary>
        private static double[] SplineSlopes(double[] x, double[] y, int n)
        {
            var slopes = new double[n];
            if (n < 3)
            {
                if (n == 2)
                    slopes[0] = slopes[1] = (y[1] - y[0]) / (x[1] - x[0]);
                return slopes;
            }
            // Second derivatives M with M[0] = M[n-1] = 0, solved by the tridiagonal algorithm.
            var m = new double[n];
            var c = new double[n];
            var d = new double[n];
            for (int i = 1; i < n - 1; i++)
            {
                double h0 = x[i] - x[i - 1], h1 = x[i + 1] - x[i];
                double a = h0, b = 2 * (h0 + h1), cc = h1;
                double r = 6 * ((y[i + 1] - y[i]) / h1 - (y[i] - y[i - 1]) / h0);
                double denom = b - a * c[i - 1];
                c[i] = cc / denom;
                d[i] = (r - a * d[i - 1]) / denom;
            }
            for (int i = n - 2; i >= 1; i--)
                m[i] = d[i] - c[i] * m[i + 1];
            for (int i = 0; i < n - 1; i++)
            {
                double h = x[i + 1] - x[i];
                slopes[i] = (y[i + 1] - y[i]) / h - h * (2 * m[i] + m[i + 1]) / 6;
            }
            double hl = x[n - 1] - x[n - 2];
            slopes[n - 1] = (y[n - 1] - y[n - 2]) / hl + hl * (m[n - 2] + 2 * m[n - 1]) / 6;
            return slopes;
        }

        /// <summary>Slopes of the Fritsch–Carlson monotone cubic through the points.</summary>
        private static double[] MonotoneSlopes(double[] x, double[] y, int n)
        {
            var slopes = new double[n];
            if (n < 2)
                return slopes;
            var delta = new double[n - 1];
            for (int i = 0; i < n - 1; i++)
                delta[i] = (y[i + 1] - y[i]) / (x[i + 1] - x[i]);
            slopes[0] = delta[0];
            slopes[n - 1] = delta[n - 2];
            for (int i = 1; i < n - 1; i++)
                slopes[i] = delta[i - 1] * delta[i] <= 0 ? 0 : (delta[i - 1] + delta[i]) / 2;
            for (int i = 0; i < n - 1; i++)
            {
                if (delta[i] == 0)
                {
                    slopes[i] = slopes[i + 1] = 0;
                    continue;
                }
                double a = slopes[i] / delta[i], b = slopes[i + 1] / delta[i];
                double s = a * a + b * b;
                if (s > 9)
                {
                    double tau = 3 / Math.Sqrt(s);
                    slopes[i] = tau * a * delta[i];
                    slopes[i + 1] = tau * b * delta[i];
                }
            }
            return slopes;
        }
    }
}
