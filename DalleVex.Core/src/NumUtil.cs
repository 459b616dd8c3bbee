using System;
using System.Collections.Generic;
using System.Linq;

namespace DalleVex.Core
{
    /// <summary>Numeric checks on values and point lists (sample rates, sweep points, X values of data and limits).</summary>
    public static class NumUtil
    {
        /// <summary>True when a and b differ by no more than the relative tolerance (0.01 = 1%) of the larger one.</summary>
        public static bool FuzzyIsSame(double a, double b, double relativeTolerance)
        {
            return Math.Abs(a - b) <= relativeTolerance * Math.Max(Math.Abs(a), Math.Abs(b));
        }

        /// <summary>The values from first to last in count even steps, both ends included (0, 100, 11 gives 0, 10, ..., 100).</summary>
        public static double[] ComputeTable(double first, double last, int count)
        {
            if (count <= 1)
                return count == 1 ? new[] { first } : new double[0];
            var step = (last - first) / (count - 1);
            var table = new double[count];
            for (var i = 0; i < count; i++)
                table[i] = first + i * step;
            table[count - 1] = last;
            return table;
        }

        /// <summary>True when the values rise from one to the next; strictly: no two neighbours equal.</summary>
        public static bool IsArrayInAscendingOrder(IEnumerable<double> values, bool strictly)
        {
            return IsOrdered(values.ToArray(), 1, strictly);
        }

        /// <summary>True when the values all rise or all fall from one to the next; strictly: no two neighbours equal.</summary>
        public static bool IsArrayInOrder(IEnumerable<double> values, bool strictly)
        {
            var array = values.ToArray();
            return IsOrdered(array, 1, strictly) || IsOrdered(array, -1, strictly);
        }

        /// <summary>The first and last of the values (NaN when there are none); with skipNaN, the first and last that are numbers.</summary>
        public static void GetFirstAndLastValues(IEnumerable<double> values, bool skipNaN, out double first, out double last)
        {
            var array = (skipNaN ? values.Where(v => !double.IsNaN(v)) : values).ToArray();
            first = array.Length > 0 ? array[0] : double.NaN;
            last = array.Length > 0 ? array[array.Length - 1] : double.NaN;
        }

        private static bool IsOrdered(double[] values, int direction, bool strictly)
        {
            for (var i = 1; i < values.Length; i++)
            {
                var step = (values[i] - values[i - 1]) * direction;
                if (!(step > 0) && (strictly || step != 0))
                    return false;
            }
            return true;
        }
    }
}
