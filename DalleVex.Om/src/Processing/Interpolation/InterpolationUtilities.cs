using System;

namespace DalleVex.Processing.Interpolation
{
    public static class InterpolationUtilities
    {
        /// <summary>How the points of a sweep are spaced.</summary>
        public enum StepSpacingType
        {
            /// <summary>Equal differences between neighbouring points.</summary>
            Linear,
            /// <summary>Equal ratios between neighbouring points.</summary>
            LogSpacing,
            /// <summary>Neither.</summary>
            Irregular,
        }

        /// <summary>Relative tolerance within which two steps count as equal.</summary>
        private const double StepTolerance = 1e-6;

        /// <summary>
        /// Tells how the points are spaced. Two points or fewer count as linear; points spaced
        /// both ways (a constant run) count as linear.
        /// </summary>
        public static StepSpacingType ComputeSpacingType(double[] points)
        {
            if (points == null || points.Length <= 2)
                return StepSpacingType.Linear;

            if (IsConstantStep(points, (a, b) => b - a))
                return StepSpacingType.Linear;

            bool allPositive = Array.TrueForAll(points, p => p > 0);
            if (allPositive && IsConstantStep(points, (a, b) => Math.Log(b / a)))
                return StepSpacingType.LogSpacing;

            return StepSpacingType.Irregular;
        }

        private static bool IsConstantStep(double[] points, Func<double, double, double> step)
        {
            double first = step(points[0], points[1]);
            double scale = Math.Max(Math.Abs(first), double.Epsilon);
            for (int i = 2; i < points.Length; i++)
            {
                if (Math.Abs(step(points[i - 1], points[i]) - first) > StepTolerance * scale)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// The values of an EQ table at the given frequencies. Between table points the value is
        /// interpolated linearly over the logarithm of frequency (linearly where a frequency is
        /// not positive); outside the table the nearest end value holds. The table's frequencies
        /// must ascend.
        /// </summary>
        public static double[] InterpolateEqTable(double[] tableFrequencies, double[] tableValues, double[] frequencies)
        {
            if (tableFrequencies == null || tableValues == null || frequencies == null)
                throw new ArgumentNullException(tableFrequencies == null ? nameof(tableFrequencies) : tableValues == null ? nameof(tableValues) : nameof(frequencies));
            if (tableFrequencies.Length != tableValues.Length || tableFrequencies.Length == 0)
                throw new ArgumentException("The EQ table needs as many values as frequencies, and at least one.");

            var result = new double[frequencies.Length];
            int last = tableFrequencies.Length - 1;
            for (int i = 0; i < frequencies.Length; i++)
            {
                double f = frequencies[i];
                if (f <= tableFrequencies[0])
                {
                    result[i] = tableValues[0];
                    continue;
                }
                if (f >= tableFrequencies[last])
                {
                    result[i] = tableValues[last];
                    continue;
                }
                int hi = Array.BinarySearch(tableFrequencies, f);
                if (hi >= 0)
                {
                    result[i] = tableValues[hi];
                    continue;
                }
                hi = ~hi;
                int lo = hi - 1;
                double f0 = tableFrequencies[lo], f1 = tableFrequencies[hi];
                double t = f0 > 0 ? Math.Log(f / f0) / Math.Log(f1 / f0) : (f - f0) / (f1 - f0);
                result[i] = tableValues[lo] + t * (tableValues[hi] - tableValues[lo]);
            }
            return result;
        }
    }
}
