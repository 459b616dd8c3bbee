using System;

namespace DalleVex.Processing.Measurements.Multitone
{
    /// <summary>
    /// Frequency grid of a multitone signal. A signal of <c>length</c> samples repeats exactly
    /// when each tone is a whole number of cycles in it, that is, a multiple of the base frequency
    /// sampleRate / length.
    /// </summary>
    public static class MultitoneGenerationLibrary
    {
        /// <summary>The spacing of the frequency grid: sampleRate / length.</summary>
        public static double BaseFrequency(double sampleRate, int length)
        {
            if (length <= 0)
                throw new ArgumentOutOfRangeException(nameof(length), length, "The signal length must be positive.");
            return sampleRate / length;
        }

        /// <summary>
        /// Moves each frequency, in place, to the nearest multiple of the base frequency, no lower
        /// than the base frequency itself and no higher than the largest multiple not above
        /// <paramref name="maxFrequency"/>.
        /// </summary>
        public static void QuantizeFrequencies(double[] frequencies, double sampleRate, double maxFrequency, int length)
        {
            double baseFrequency = BaseFrequency(sampleRate, length);
            double maxBin = Math.Max(1, Math.Floor(maxFrequency / baseFrequency + 1e-9));
            for (int i = 0; i < frequencies.Length; i++)
            {
                double bin = Math.Round(frequencies[i] / baseFrequency, MidpointRounding.AwayFromZero);
                bin = Math.Min(Math.Max(bin, 1), maxBin);
                frequencies[i] = bin * baseFrequency;
            }
        }
    }
}
