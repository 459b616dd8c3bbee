using System;
using System.Linq;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Measures a response one frequency at a time: a sine is played on the generator's outputs
    /// through the instrument and the in-phase and quadrature parts of what two input channels
    /// hear are compared.
    /// </summary>
    internal static class SteppedSineProbe
    {
        /// <summary><paramref name="count"/> frequencies evenly spaced on a log scale from <paramref name="from"/> to <paramref name="to"/>.</summary>
        public static double[] LogFrequencies(double from, double to, int count)
        {
            var frequencies = new double[count];
            for (int i = 0; i < count; i++)
                frequencies[i] = count == 1 ? from : from * Math.Pow(to / from, i / (double)(count - 1));
            return frequencies;
        }

        /// <summary>
        /// The ratio (magnitude, phase in degrees) of <paramref name="numeratorChannel"/> to
        /// <paramref name="denominatorChannel"/> at each frequency; a negative denominator channel
        /// compares with the sine played. <paramref name="generator"/> plays the sine on each of its
        /// outputs at its first output's level through its EQ at the frequency, as a run's tone
        /// (<see cref="MeasurementContextKind.PlayedLevels"/>), through <paramref name="setup"/>'s
        /// output EQ; the inputs read through its input EQ.
        /// </summary>
        public static void Measure(SignalPathSetupContext setup, ChirpGeneratorKind generator, double[] frequencies, int numeratorChannel, int denominatorChannel,
            MeasurementProgressEventHandler progress, out double[] magnitudes, out double[] phases)
        {
            double sampleRate = generator.SampleRate.Value;
            if (OmManager.Instance == null)
                throw new InvalidOperationException("There is no instrument to measure with.");
            magnitudes = new double[frequencies.Length];
            phases = new double[frequencies.Length];
            for (int i = 0; i < frequencies.Length; i++)
            {
                double f = frequencies[i];
                int samples = (int)Math.Round(Math.Max(10, f * 0.05) / f * sampleRate);
                double peak = MeasurementContextKind.PlayedLevels(generator, generator.Ampl.LevelOf(0))(f) * Math.Sqrt(2);
                var sine = new double[samples];
                for (int n = 0; n < samples; n++)
                    sine[n] = peak * Math.Sin(2 * Math.PI * f * n / sampleRate);
                var outs = new double[Math.Max(1, generator.EffectiveOutputChannelCount.Value)][];
                for (int ch = 0; ch < outs.Length; ch++)
                    outs[ch] = sine;
                OmDataChannelCollection heard = MeasurementContextKind.Acquire(setup, MeasurementContextKind.ThroughOutputEq(setup, outs, sampleRate), sampleRate, samples);
                Correlate(Channel(heard, numeratorChannel), f, sampleRate, out double yr, out double yi);
                double xr, xi;
                if (denominatorChannel < 0)
                    Correlate(sine, f, sampleRate, out xr, out xi);
                else
                    Correlate(Channel(heard, denominatorChannel), f, sampleRate, out xr, out xi);
                double denominator = Math.Sqrt(xr * xr + xi * xi);
                magnitudes[i] = denominator > 0 ? Math.Sqrt(yr * yr + yi * yi) / denominator : 0;
                double degrees = (Math.Atan2(yi, yr) - Math.Atan2(xi, xr)) * 180 / Math.PI;
                phases[i] = degrees - 360 * Math.Floor((degrees + 180) / 360);
                progress?.Invoke((i + 1) * 100 / frequencies.Length, f.ToString("0.##") + " Hz");
            }
        }

        private static double[] Channel(OmDataChannelCollection data, int channel)
        {
            return data[Math.Min(Math.Max(0, channel), data.ChannelCount - 1)].YValues.ToArray();
        }

        private static void Correlate(double[] samples, double frequency, double sampleRate, out double re, out double im)
        {
            re = im = 0;
            for (int n = 0; n < samples.Length; n++)
            {
                double w = 2 * Math.PI * frequency * n / sampleRate;
                re += samples[n] * Math.Cos(w);
                im -= samples[n] * Math.Sin(w);
            }
        }
    }
}
