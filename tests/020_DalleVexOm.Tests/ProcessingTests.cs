using DalleVex.Processing.Interpolation;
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
    }
}
