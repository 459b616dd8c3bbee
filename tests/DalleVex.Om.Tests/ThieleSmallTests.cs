/*
 * Builds a synthetic driver impedance curve from known parameters and fits it with
 * ThieleSmall.ComputeFreeAirTsParams, checking that the fit returns those parameters within 1 %.
 * It also checks that mismatched arrays and a band that is too narrow are refused with the
 * matching error.
 */
using System;
using System.Linq;
using System.Numerics;
using DalleVex.API;
using DalleVex.Processing.Measurements.Chirp;
using Xunit;

namespace DalleVex.Om.Tests
{
    public class ThieleSmallTests
    {
        // A driver of the linear model: Re 6 Ω, a 30 Ω resonance with half-power points at 40 and
        // 60 Hz, 0.5 mH and a loss of 1e-4 Ω per rad/s, on 200 log-spaced points from 10 Hz to 20 kHz.
        private static void Driver(out double[] f, out double[] re, out double[] im)
        {
            // 10 * 2000^(i / 199) runs from 10 Hz at i = 0 to 20 kHz at i = 199.
            f = Enumerable.Range(0, 200).Select(i => 10 * Math.Pow(2000, i / 199.0)).ToArray();
            // The resonance sits at the geometric mean of the half-power points, sqrt(40 * 60) ≈
            // 49 Hz, and its Q is that frequency divided by the 20 Hz bandwidth.
            double fs = Math.Sqrt(40 * 60), q = fs / 20;
            // Each point adds Re, the parallel resonance 30 / (1 + jQ(f/fs - fs/f)) and a series
            // branch of 1e-4·ω + jω·0.5 mH.
            Complex[] z = f.Select(x => 6 + 30 / new Complex(1, q * (x / fs - fs / x)) + new Complex(1e-4 * 2 * Math.PI * x, 2 * Math.PI * x * 0.5e-3)).ToArray();
            re = z.Select(c => c.Real).ToArray();
            im = z.Select(c => c.Imaginary).ToArray();
        }

        [Fact]
        public void LinearModelFitGivesBackTheDriversParameters()
        {
            Driver(out double[] f, out double[] re, out double[] im);
            double[] p = ThieleSmall.ComputeFreeAirTsParams(f, re, im, 10, 20000, null, ThieleSmallModelFit.LinearModel, out APError error);
            Assert.Equal(ThieleSmall.Success, error);
            double[] expected = { 30, 6, 40, 60, 0.5e-3, 1e-4 };
            for (int i = 0; i < expected.Length; i++)
                Assert.InRange(p[i], expected[i] * 0.99, expected[i] * 1.01);
        }

        [Fact]
        public void FitRefusesMismatchedArraysAndTooNarrowBands()
        {
            Driver(out double[] f, out double[] re, out double[] im);
            // Only the real parts are cut to 10 values, so the lengths no longer match.
            Assert.Null(ThieleSmall.ComputeFreeAirTsParams(f, re.Take(10).ToArray(), im, 10, 20000, null, ThieleSmallModelFit.LinearModel, out APError error));
            Assert.Equal(APError.DataArrayLengthMismatch, error);
            // A band from 45 to 46 Hz is too narrow for the fit.
            Assert.Null(ThieleSmall.ComputeFreeAirTsParams(f, re, im, 45, 46, 6, ThieleSmallModelFit.LinearModel, out error));
            Assert.Equal(APError.InvalidFrequencyRangeForFit, error);
        }
    }
}
