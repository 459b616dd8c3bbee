/*
 * Exercises the static Interpolation helpers that map values to axis positions and resample point
 * lists onto evenly spaced positions. Each fact traces a small input through one helper and checks
 * the exact numbers that come out, on linear and on log axes.
 */
using System.Linq;
using DalleVex.Om.Common;
using Xunit;

namespace DalleVex.Om.Tests
{
    public class InterpolationTests
    {
        [Fact]
        public void AxisPositionsOnLinearAndLogAxes()
        {
            // 100 lies halfway across 10..1000 on a log axis of 3 positions, 505 on a linear one.
            Assert.Equal(1, Interpolation.Value2GraphIdx(100, 10, 1000, 3, true));
            Assert.Equal(1, Interpolation.Value2GraphIdx(505, 10, 1000, 3, false));
            Assert.Equal(100, Interpolation.GraphIdx2XValue(1, 10, 1000, 3, true), 9);
            // With this overload 35 sits (35 - 10) / 10 = 2.5 steps past the start of 10.
            Assert.Equal(2.5, Interpolation.Value2GraphIdx(35, 10, 10, false));
            Assert.Equal(15, Interpolation.LinInterpY(10, 20, 150, 100, 200));
            // Both axes are logarithmic, so x = 100 is halfway between 10 and 1000 in log terms
            // and y lands halfway between 10 and 40 in log terms, their geometric mean sqrt(10 *
            // 40) = 20.
            Assert.Equal(20, Interpolation.LinInterpY(10, 40, 100, 10, 1000, xlog: true, ylog: true), 9);
        }

        [Fact]
        public void ResamplingFollowsTheInterpolationType()
        {
            double[] x = { 0, 4, 10 }, y = { 0, 8, 20 };

            Interpolation.InterpolatePoints(InterpolationType.Linear, 6, 0, 10, false, x, y, out double[] xs, out double[] ys);
            Assert.Equal(new[] { 0.0, 2, 4, 6, 8, 10 }, xs);
            Assert.Equal(new[] { 0.0, 4, 8, 12, 16, 20 }, ys);

            Interpolation.InterpolatePoints(InterpolationType.None, 6, 0, 10, false, x, y, out xs, out ys);
            // With no interpolation each position takes the value of the last point at or before
            // it: 2 gets 0, 4 to 8 get 8, and only 10 reaches 20.
            Assert.Equal(new[] { 0.0, 0, 8, 8, 8, 20 }, ys);

            // A spline through points on a straight line is that line.
            Interpolation.InterpolatePoints(InterpolationType.CubicSpline, 6, 0, 10, false, x, y, out xs, out ys);
            Assert.Equal(new[] { 0.0, 4, 8, 12, 16, 20 }, ys.Select(v => System.Math.Round(v, 9)));

            // Positions beyond the data are NaN, or left out.
            Interpolation.InterpolatePoints(InterpolationType.Linear, 3, 0, 20, false, x, y, out xs, out ys);
            Assert.True(double.IsNaN(ys[2]));
            // The extra true argument drops positions beyond the data instead of filling them with
            // NaN.
            Interpolation.InterpolatePoints(InterpolationType.Linear, 3, 0, 20, false, x, y, out xs, out ys, true);
            Assert.Equal(new[] { 0.0, 10 }, xs);
        }

        [Fact]
        public void MonotoneCubicDoesNotOvershootAStep()
        {
            double[] x = { 0, 1, 2, 3 }, y = { 0, 0, 1, 1 };

            // 31 positions over 0..3 put ten samples in each interval, so any overshoot at the
            // corners of the step would leave the range 0..1.
            Interpolation.InterpolatePoints(InterpolationType.Monotone, 31, 0, 3, false, x, y, out _, out double[] ys);

            Assert.All(ys, v => Assert.InRange(v, 0, 1));
        }

        [Fact]
        public void LimitFailuresAreThinnedToOnePerPosition()
        {
            // Positions run 0..10 in steps of 1. Because 1.0 and 1.1 share position 1, only the
            // first of the two pairs is kept, and the NaN pair is dropped, which leaves x values
            // 1, 2 and 5 with their y values.
            double[][] kept = Interpolation.ReduceLimitFailures(0, 10, 11, false, new[] { 1.0, 1.1, 2, double.NaN, 5 }, new[] { 3.0, 4, 5, 6, 7 });

            Assert.Equal(new[] { 1.0, 2, 5 }, kept[0]);
            Assert.Equal(new[] { 3.0, 5, 7 }, kept[1]);
        }
    }
}
