using DalleVex.Core;
using DalleVex.Processing.Interpolation;
using DalleVex.Processing.Measurements.AnsiS322Limits;
using DalleVex.Processing.Measurements.Multitone;
using DalleVex.Processing.Vector;
using Xunit;

namespace DalleVex.Om.Tests
{
    public class ProcessingTests
    {
        [Fact]
        public void MathArrayWorksElementByElement()
        {
            var amplitudes = new MathArray(new[] { 2.0, 4.0, 8.0 });
            var eq = new MathArray(new[] { 0.5, 0.25, 1.0 });

            Assert.Equal(new[] { 1.0, 1.0, 8.0 }, (amplitudes * eq).Data);
            Assert.Equal(new[] { 0.5, 0.25, 0.125 }, (double[])(1d / amplitudes));
            Assert.Equal(new[] { 1.0, 2.0, 4.0 }, (amplitudes / 2).Data);
            Assert.Equal(new[] { 4.0, 8.0 }, MathArray.Subset(amplitudes, 1, 2).Data);
            Assert.Throws<System.ArgumentException>(() => amplitudes * new MathArray(new[] { 1.0 }));
        }

        [Fact]
        public void SpacingOfSweepPoints()
        {
            Assert.Equal(InterpolationUtilities.StepSpacingType.Linear, InterpolationUtilities.ComputeSpacingType(new[] { 100.0, 200, 300, 400 }));
            Assert.Equal(InterpolationUtilities.StepSpacingType.LogSpacing, InterpolationUtilities.ComputeSpacingType(new[] { 20.0, 200, 2000, 20000 }));
            Assert.Equal(InterpolationUtilities.StepSpacingType.Irregular, InterpolationUtilities.ComputeSpacingType(new[] { 20.0, 100, 1000, 1100 }));
        }

        [Fact]
        public void EqTableIsInterpolatedOverLogFrequencyAndHeldBeyondItsEnds()
        {
            double[] f = { 100, 1000, 10000 };
            double[] gain = { 0, 10, 30 };

            // 316.23 Hz lies halfway between 100 and 1000 Hz on a log axis; 3162.3 Hz between 1 and 10 kHz.
            double[] values = InterpolationUtilities.InterpolateEqTable(f, gain, new[] { 10, 316.227766, 1000, 3162.27766, 50000 });

            double[] expected = { 0, 5, 10, 20, 30 };
            for (int i = 0; i < expected.Length; i++)
                Assert.Equal(expected[i], values[i], 6);
        }

        [Fact]
        public void MultitoneFrequenciesLieOnTheGridOfWholeCycles()
        {
            // 48 kHz over 9600 samples: a grid of 5 Hz.
            Assert.Equal(5.0, MultitoneGenerationLibrary.BaseFrequency(48000, 9600));

            double[] freqs = { 1.0, 997.0, 1002.6, 30000 };
            MultitoneGenerationLibrary.QuantizeFrequencies(freqs, 48000, 24000, 9600);

            Assert.Equal(new[] { 5.0, 995.0, 1005.0, 24000.0 }, freqs);
        }
    

        [Fact]
        public void OffsetCurveMovesTheDataByItsDecibels()
        {
            // Data of 1 V at 100, 1000 and 10000 Hz; an offset of +6 dB at 100 Hz falling to 0 dB at
            // 1 kHz (on a log frequency scale), shown on a dBV axis.
            double[] x = { 100, 1000, 10000 }, y = { 1, 1, 1 };
            double[] cx = { 100, 1000 }, cy = { 6, 0 };

            var limit = OffsetLimits.ApplyOffsetCurve(x, y, Unit.Hertz, Unit.Volts, cx, cy, Unit.Hertz, Unit.dB, true, false,
                false, false, Unit.Hertz, Unit.dBV, ReferencedValues.Empty, true, false);

            Assert.Equal(System.Math.Pow(10, 6.0 / 20), limit.Item2[0], 9);
            Assert.Equal(1.0, limit.Item2[1], 9);
            Assert.True(double.IsNaN(limit.Item2[2]));

            // Inverted, the offset pulls the data down by 6 dB, and a mirrored dBV value of 0 stays 0.
            var inverted = OffsetLimits.ApplyOffsetCurve(x, y, Unit.Hertz, Unit.Volts, cx, cy, Unit.Hertz, Unit.dB, true, false,
                true, true, Unit.Hertz, Unit.dBV, ReferencedValues.Empty, true, false);
            Assert.Equal(System.Math.Pow(10, -6.0 / 20), inverted.Item2[0], 9);

            // Merging also takes the curve's points: 316.23 Hz lies halfway, so +3 dB there.
            var merged = OffsetLimits.MergeDataAndCurve(new[] { 100.0, 1000 }, new[] { 0.0, 0 }, Unit.Hertz, Unit.dBV,
                new[] { 100.0, 316.227766, 1000 }, new[] { 6.0, 3, 0 }, Unit.Hertz, Unit.dB, true, false, ReferencedValues.Empty, true, false);
            Assert.Equal(new[] { 6.0, 3, 0 }, merged.Item2);
        }
    

        [Fact]
        public void WaveFileHoldsTheQuantizedScaledSamples()
        {
            string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "WriteWaveFileTest_" + System.Guid.NewGuid().ToString("N") + ".wav");
            try
            {
                // Every second sample of 48 kHz data, written twice: frames s0, s2, s0, s2 at 24 kHz.
                // Channel 2 has a gain of 2; 1.2 lies beyond full scale and is clipped to 32767.
                double[][] channels = { new[] { 0.5, 0.9, -0.25, 0.9 }, new[] { 0.1, 0.9, 0.6, 0.9 } };
                WriteWaveFile.QuantizeAndWriteWaveFile(48000, 4, file, true, DalleVex.API.WavExportBitDepth.BitDepth16,
                    DalleVex.API.RecordedAudioType.LinearPcm, 2, 2, false, channels, new[] { 1.0, 2.0 });

                var info = global::WaveReader.WaveReader.GetFileInfo(file);
                var data = info.CreateReader().ReadSamples(4, 1000);
                Assert.Equal(24000, info.SampleRate);
                Assert.Equal(2, info.NumChs);
                Assert.Equal(16, info.BitsPerSample);
                Assert.Equal(new[] { 0.5, -0.25, 0.5, -0.25 }, new[] { data.Samples[0, 0], data.Samples[0, 1], data.Samples[0, 2], data.Samples[0, 3] });
                Assert.Equal(System.Math.Round(0.2 * 32768) / 32768, data.Samples[1, 0], 9);
                Assert.Equal(32767 / 32768.0, data.Samples[1, 1], 9);
            }
            finally
            {
                System.IO.File.Delete(file);
            }
        }
    }
}
