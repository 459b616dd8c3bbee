/*
 * Drives each signal generator and the IIR filter straight into pinned int buffers, then checks
 * the samples by their statistics: level and RMS against full scale, zero crossings, lag-1
 * autocorrelation, and the positions reported to the trigger callback. Each array is pinned with
 * fixed for the length of the Generate or Filter call, because those calls write through int
 * pointers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.Asio;
using DalleVex.Common.Asio;
using Xunit;
using Buffer = DalleVex.Common.Asio.Buffer;

public unsafe class GeneratorTests
{
    /// <summary>
    /// This is 2^31, so a sample divided by it lies in [-1, 1).
    /// </summary>
    const double FullScale = 2147483648.0;

    /// <summary>
    /// Gives RMS relative to full scale; for example, a sine of level 0.5 gives 0.5/√2 ≈ 0.354.
    /// </summary>
    static double Rms(IEnumerable<int> samples) => Math.Sqrt(samples.Average(s => (s / FullScale) * (s / FullScale)));

    // lag-1 autocorrelation: near 0 for white noise, near 1 for noise with little high-frequency content
    static double Lag1(int[] x, int start, int count)
    {
        double sum = 0, sumSq = 0;
        // Pairs each sample with the one before it, over count - 1 pairs. A range of all zeros
        // gives 0/0, which is NaN.
        for (int i = start + 1; i < start + count; i++)
        {
            sum += (double)x[i] * x[i - 1];
            sumSq += (double)x[i] * x[i];
        }
        return sum / sumSq;
    }

    [Fact]
    public void SineHasItsFrequencyAndLevelAndTriggersAtTheRisingZeroCrossing()
    {
        var triggers = new List<double>();
        var gen = new SineGen(triggers.Add);
        var buf = new int[4800];
        fixed (int* p = buf)
        {
            gen.GenerateSamples(1000, 0.5, 48000, p, buf.Length);
        }
        // A rising crossing is a step from at-or-below zero to above zero, so each cycle counts
        // exactly once.
        int rising = Enumerable.Range(1, buf.Length - 1).Count(i => buf[i - 1] <= 0 && buf[i] > 0);
        Assert.Equal(100, rising);  // 1 kHz for 0.1 s
        Assert.Equal(0.5, buf.Max() / FullScale, 3);
        Assert.Equal(0.5 / Math.Sqrt(2), Rms(buf), 3);
        // The callback fires once here, with 1.0, the index where the first rising crossing lands.
        Assert.Equal(new[] { 1.0 }, triggers);
    }

    [Theory]
    [InlineData(1000, 24)]
    [InlineData(20000, 3)]  // above a sixth of the rate the half cycle stays at 3 samples
    public void SquareHasEqualFullScaleHalfCyclesAndTriggersAtTheRisingEdge(double freq, int halfCycle)
    {
        var triggers = new List<double>();
        var gen = new SquareGen(triggers.Add);
        var buf = new int[halfCycle * 10];
        fixed (int* p = buf)
        {
            gen.GenerateSamples(freq, 48000, p, buf.Length);
        }
        // The expected wave starts low: half cycle k is -0x7fffffff for even k and 0x7fffffff for
        // odd k. At 1 kHz and 48 kHz, the 48-sample period splits into halves of 24.
        var expected = Enumerable.Range(0, buf.Length).Select(i => (i / halfCycle) % 2 == 0 ? -0x7fffffff : 0x7fffffff);
        Assert.Equal(expected, buf);
        // The trigger value is the index of the first rising edge, which is the end of the first
        // low half cycle.
        Assert.Equal(new[] { (double)halfCycle }, triggers);
    }

    [Fact]
    public void WhiteNoiseIsTriangularAtAQuarterOfFullScale()
    {
        int n = 48000;
        var buf = new int[2 * n];
        using (var gen = new NoiseGen())
        {
            fixed (int* p = buf)
            {
                gen.GenerateSamples(p, n, NoiseShape.WhiteTriangular, 48000);
            }
        }
        // A triangular distribution with peak a has RMS a/√6, so the RMS scaled by 4 is checked
        // against 1/√6 within 3%.
        double peak = FullScale / 4;
        Assert.True(buf.All(s => Math.Abs((double)s) <= peak));
        Assert.InRange(buf.Average(s => s / peak), -0.01, 0.01);
        Assert.InRange(Rms(buf) * 4, 0.97 / Math.Sqrt(6), 1.03 / Math.Sqrt(6));
        // a triangular distribution has three quarters of its values within half its peak
        Assert.InRange(buf.Count(s => Math.Abs((double)s) < peak / 2) / (double)buf.Length, 0.74, 0.76);
        Assert.InRange(Lag1(buf, 0, n), -0.03, 0.03);
        // All 2n values are checked above, so the call with count n fills both halves, and the two
        // halves differ.
        Assert.NotEqual(buf.Take(n), buf.Skip(n));
    }

    [Theory]
    [InlineData(NoiseShape.Pink, 0.8, 0.93)]
    [InlineData(NoiseShape.IEC, 0.95, 1.0)]
    public void ShapedNoiseLosesHighFrequenciesWithoutClipping(NoiseShape shape, double minLag1, double maxLag1)
    {
        int n = 48000;
        var buf = new int[2 * n];
        using (var gen = new NoiseGen())
        {
            fixed (int* p = buf)
            {
                gen.GenerateSamples(p, n, shape, 48000);
            }
        }
        // Both halves are checked because the call fills both. Pink stays between 0.8 and 0.93,
        // while IEC sits closer to 1 and so keeps less high-frequency content.
        Assert.InRange(Lag1(buf, 0, n), minLag1, maxLag1);
        Assert.InRange(Lag1(buf, n, n), minLag1, maxLag1);
        Assert.True(buf.All(s => s != int.MaxValue && s != int.MinValue));
    }

    [Fact]
    public void ArbPlaysTheWaveformAfterEachChannelsDelayAsOftenAsTheLoopFlagSays()
    {
        var triggers = new List<double>();
        var gen = new ArbGen(triggers.Add);
        gen.DownloadWaveform(0, new[] { 1, 2, 3, 4 });
        // Loop flag 3 plays the four-sample waveform three times, loop time 6 repeats it every six
        // samples, and the trigger falls three samples into each repeat: 3, 9 and 15.
        var settings = new GeneratorSettings { genMode = GenMode.ARB, arbGo = 1, arbLoopFlag = 3, arbLoopTime = 6, arbIntTriggerDelay = 3 };
        // Channel 1 starts two samples late, so its output is ch0 shifted right by 2.
        settings.arbStartDelay[1] = 2;
        gen.ChangeSettings(settings);
        var ch0 = new int[20];
        var ch1 = new int[20];
        fixed (int* p0 = ch0, p1 = ch1)
        {
            var b0 = new Buffer { Half0 = (IntPtr)p0 };
            var b1 = new Buffer { Half0 = (IntPtr)p1 };
            gen.GenerateSamples(new[] { &b0, &b1 }, 0, 20, settings);
        }
        Assert.Equal(new[] { 1, 2, 3, 4, 0, 0, 1, 2, 3, 4, 0, 0, 1, 2, 3, 4, 0, 0, 0, 0 }, ch0);
        Assert.Equal(new[] { 0, 0, 1, 2, 3, 4, 0, 0, 1, 2, 3, 4, 0, 0, 1, 2, 3, 4, 0, 0 }, ch1);
        Assert.Equal(new[] { 3.0, 9.0, 15.0 }, triggers);
    }

    [Fact]
    public void IirFilterGainAtAQuarterOfTheSampleRate()
    {
        // a sine at fs/4 runs 0, A, 0, -A, ...
        var buf = new int[600];
        for (int i = 0; i < buf.Length; i++)
        {
            buf[i] = i % 2 == 0 ? 0 : (i % 4 == 1 ? 1 : -1) * (int)(FullScale / 4);
        }
        using (var filter = new IirFilter(2))
        {
            // an average of two samples (gain cos 45 degrees) and a pole at 0.5 (gain 1/|1 + 0.5j|)
            filter.SetCoefficients(0.5, 0.5, 0, 0, 0, true);
            filter.SetCoefficients(1, 0, 0, -0.5, 0, true);
            fixed (int* p = buf)
            {
                filter.Filter(p, 200, 1);
                filter.Filter(p + 200, 200, 1);
                // A gain shift of 1 doubles the output, so only the last block, samples 400 to
                // 599, gets twice the gain.
                filter.SetGainShift(1);
                filter.Filter(p + 400, 200, 1);
            }
        }
        double gain = Math.Cos(Math.PI / 4) / Math.Sqrt(1.25);
        // Samples 300 to 399 lie past the start-up transient. The RMS of 0, A, 0, -A is A/√2, so
        // multiplying by √2 gives the amplitude and by 4 undoes the quarter scale.
        Assert.Equal(gain, Rms(buf.Skip(300).Take(100)) * Math.Sqrt(2) * 4, 3);
        Assert.Equal(2 * gain, Rms(buf.Skip(500)) * Math.Sqrt(2) * 4, 3);
    }
}
