using System;
using System.Linq;
using DalleVex.Core;
using DalleVex.Om.Common;

namespace DalleVex.Processing.Measurements.AnsiS322Limits
{
    using Interpolation = DalleVex.Om.Common.Interpolation;

    /// <summary>
    /// Limits made from measured data and an offset curve: the limit lies at the data moved by the
    /// curve's value at each frequency. An offset curve in a dB unit moves the data by that many
    /// dB; a curve in any other unit is added to the data in that unit. The curve is interpolated
    /// between its points on the scales its file gives (log or linear) and gives no value beyond
    /// its ends, so the limit has no point there.
    /// </summary>
    public static class OffsetLimits
    {
        private const double Tolerance = 1e-9;

        /// <summary>Whether two numbers are equal to within a relative 1e-9 (two NaN are equal).</summary>
        public static bool AboutEqual(double d1, double d2)
        {
            if (d1.Equals(d2))
                return true;
            return Math.Abs(d1 - d2) <= Tolerance * Math.Max(Math.Abs(d1), Math.Abs(d2));
        }

        /// <summary>
        /// The limit at the data's own x values. The offset is applied as the graph shows the data
        /// (in <paramref name="yUnit"/>); with <paramref name="invertData"/> the data is mirrored
        /// first (negated on a dB or linear axis, its reciprocal on a log axis), with
        /// <paramref name="invertOffset"/> the offset. Without a curve the data is given back.
        /// The result is in the data's units.
        /// </summary>
        public static Tuple<double[], double[]> ApplyOffsetCurve(double[] dataX, double[] dataY, Unit dataXUnit, Unit dataYUnit,
            double[] curveX, double[] curveY, Unit curveXUnit, Unit curveYUnit, bool curveIsXLog, bool curveIsYLog,
            bool invertData, bool invertOffset, Unit xUnit, Unit yUnit, IReferencedValues refs, bool xAxisLog, bool yAxisLog)
        {
            if (curveX == null || curveY == null || curveX.Length == 0)
                return Tuple.Create(dataX, dataY);

            double[] curveXInData = refs.ConvertTo(curveX, curveXUnit, dataXUnit);
            double[] shown = refs.ConvertTo(dataY, dataYUnit, yUnit);
            var limit = new double[dataX.Length];
            for (int i = 0; i < dataX.Length; i++)
            {
                double y = shown[i];
                if (invertData)
                    y = Mirror(y, yUnit, yAxisLog);
                double offset = CurveAt(dataX[i], curveXInData, curveY, curveIsXLog, curveIsYLog);
                limit[i] = Offset(y, offset, invertOffset, curveYUnit, yUnit, refs);
            }
            return Tuple.Create(dataX, refs.ConvertTo(limit, yUnit, dataYUnit));
        }

        /// <summary>
        /// The limit at the x values of the data and of the curve together, where both are
        /// defined: the data is interpolated (on the graph's scales) at the curve's points and the
        /// curve at the data's. The result is in the data's units, in ascending x.
        /// </summary>
        public static Tuple<double[], double[]> MergeDataAndCurve(double[] dataX, double[] dataY, Unit dataXUnit, Unit dataYUnit,
            double[] curveX, double[] curveY, Unit curveXUnit, Unit curveYUnit, bool curveIsXLog, bool curveIsYLog,
            IReferencedValues refs, bool dataXAxisLog, bool dataYAxisLog)
        {
            if (curveX == null || curveY == null || curveX.Length == 0)
                return Tuple.Create(dataX, dataY);

            double[] curveXInData = refs.ConvertTo(curveX, curveXUnit, dataXUnit);
            var data = OmDataArray.SortAscending(new OmDataArray(dataX, dataY)).WithoutNaN();
            double[] sortedX = data.XValues;
            double[] sortedY = data.YValues;
            if (sortedX.Length == 0)
                return Tuple.Create(new double[0], new double[0]);
            double lo = Math.Max(sortedX[0], curveXInData.Min());
            double hi = Math.Min(sortedX[sortedX.Length - 1], curveXInData.Max());
            double[] xs = sortedX.Concat(curveXInData).Where(x => x >= lo && x <= hi).Distinct().OrderBy(x => x).ToArray();
            double[] ys = xs.Select(x =>
            {
                double y = Interpolation.InterpolateYLimit(x, sortedX, sortedY, dataXAxisLog, dataYAxisLog);
                return Offset(y, CurveAt(x, curveXInData, curveY, curveIsXLog, curveIsYLog), false, curveYUnit, dataYUnit, refs);
            }).ToArray();
            return Tuple.Create(xs, ys);
        }

        /// <summary>The curve's value at x, or NaN outside the curve.</summary>
        private static double CurveAt(double x, double[] curveX, double[] curveY, bool xlog, bool ylog)
        {
            var curve = OmDataArray.SortAscending(new OmDataArray(curveX, curveY));
            double[] cx = curve.XValues;
            if (double.IsNaN(x) || x < cx[0] || x > cx[cx.Length - 1])
                return double.NaN;
            return Interpolation.InterpolateYLimit(x, cx, curve.YValues, xlog, ylog);
        }

        private static double Mirror(double y, Unit unit, bool logAxis)
        {
            return logAxis && !unit.IsDb() ? 1 / y : -y;
        }

        /// <summary>y (in <paramref name="unit"/>) moved by the offset (in <paramref name="offsetUnit"/>).</summary>
        private static double Offset(double y, double offset, bool invert, Unit offsetUnit, Unit unit, IReferencedValues refs)
        {
            if (offsetUnit.IsDb())
            {
                double dB = invert ? -offset : offset;
                if (unit.IsDb())
                    return y + dB;
                return y * Math.Pow(10, dB / 20);
            }
            double inUnit = refs.ConvertTo(offset, offsetUnit, unit);
            return invert ? y - inUnit : y + inUnit;
        }
    }
}
