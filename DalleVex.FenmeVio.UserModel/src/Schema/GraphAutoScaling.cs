using System;

namespace DalleVex.FenmeVio.UserModel.Schema
{
    /// <summary>
    /// Rounds a graph axis range outwards to round numbers, as an axis that scales itself to its
    /// data shows it. The upgrades use it to give axes they create the range of their data.
    /// </summary>
    internal static class GraphAutoScaling
    {
        /// <summary>
        /// Linear axis: min and max become multiples of a step of 1, 2 or 5 times a power of ten,
        /// chosen so that the range holds at most maxDivisions steps (3.2 to 87 with 10 gives 0 to
        /// 90). The exponents are the powers of ten of the step at the two ends (the same here).
        /// </summary>
        public static void FindAutoscaleParams(ref double min, ref double max, int maxDivisions, out double minExponent, out double maxExponent)
        {
            if (max < min)
            {
                var t = min; min = max; max = t;
            }
            var span = max - min;
            if (span <= 0)
                span = min != 0 ? Math.Abs(min) : 1;
            var rawStep = span / Math.Max(1, maxDivisions);
            var exponent = Math.Floor(Math.Log10(rawStep));
            var power = Math.Pow(10, exponent);
            var step = power;
            foreach (var factor in new[] { 1.0, 2.0, 5.0, 10.0 })
            {
                step = factor * power;
                if (step >= rawStep)
                    break;
            }
            var lower = Math.Floor(min / step) * step;
            var upper = Math.Ceiling(max / step) * step;
            if (upper <= lower)
                upper = lower + step;
            min = lower;
            max = upper;
            minExponent = maxExponent = Math.Floor(Math.Log10(step));
        }

        /// <summary>
        /// Log axis (min above zero): min and max become whole decades around the range, at least
        /// one decade apart and at most maxDivisions decades (the top ones kept); the exponents are
        /// those of the two decades (2 to 20000 gives 1 to 100000, exponents 0 and 5).
        /// </summary>
        public static void FindLogAutoscaleParams(ref double min, ref double max, int maxDivisions, out double minExponent, out double maxExponent)
        {
            if (max < min)
            {
                var t = min; min = max; max = t;
            }
            maxExponent = Math.Ceiling(Math.Log10(max));
            minExponent = Math.Floor(Math.Log10(min));
            if (maxExponent <= minExponent)
                maxExponent = minExponent + 1;
            if (maxDivisions > 0 && maxExponent - minExponent > maxDivisions)
                minExponent = maxExponent - maxDivisions;
            min = Math.Pow(10, minExponent);
            max = Math.Pow(10, maxExponent);
        }
    }
}
