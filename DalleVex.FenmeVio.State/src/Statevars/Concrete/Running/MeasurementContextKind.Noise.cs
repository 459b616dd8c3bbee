using System;
using System.Linq;
using System.Numerics;
using DalleVex.API;
using DalleVex.Processing.Transforms;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The noise a generator set to noise plays (a transfer function's stimulus, or any square
    /// generator's Noise signal type), of its noise shape.
    /// </summary>
    public abstract partial class MeasurementContextKind
    {
        /// <summary>
        /// <paramref name="length"/> samples of the noise <paramref name="generator"/> plays, of the
        /// rms of a sine of peak 1; null for a generator that plays no noise. The noise is one
        /// reading's length (<see cref="RunSampleCount"/>) repeated: each of its bins up to half the
        /// run's rate at a random phase, the same each run so that what is played can be measured
        /// against, at equal power (white), power falling as 1/f (pink), or white up to 16 or
        /// 20 kHz (the brick-wall shapes); the shapes whose filter nothing here gives play white.
        /// </summary>
        private static double[] GeneratorNoise(SquareGeneratorKind generator, int length, double rate)
        {
            if (generator == null || generator.GeneratorType.Value != SquarewaveGeneratorType.Noise)
                return null;
            NoiseShape shape = generator.NoiseShape.Value;
            double top = shape == NoiseShape.Brickwall16 ? 16000 : shape == NoiseShape.Brickwall20 ? 20000 : double.MaxValue;
            int n = RunSampleCount;
            var random = new Random(0);
            var spectrum = new Complex[n];
            for (int k = 1; 2 * k < n && k * rate / n <= top; k++)
            {
                spectrum[k] = Complex.FromPolarCoordinates(shape == NoiseShape.Pink ? 1 / Math.Sqrt(k) : 1, 2 * Math.PI * random.NextDouble());
                spectrum[n - k] = Complex.Conjugate(spectrum[k]);
            }
            double[] period = Fft.Inverse(spectrum).Select(v => v.Real).ToArray();
            double scale = 1 / Math.Sqrt(2 * period.Average(v => v * v));
            return Enumerable.Range(0, length).Select(i => period[i % n] * scale).ToArray();
        }
    }
}
