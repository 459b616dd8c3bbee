using System;
using System.Linq;
using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The supply a measurement drives in place of a generator, played on every output: a power
    /// supply rejection measurement's DC voltage with its AC signal on it (of the waveform its
    /// settings choose), a VDD ramp's ramp; and the waveforms the generators play by name.
    /// </summary>
    public abstract partial class MeasurementContextKind
    {
        /// <summary>
        /// The samples the supply plays on every output in place of the generator's signal
        /// (<paramref name="length"/> of them, with the AC signal at <paramref name="frequency"/> or
        /// the supply's own): its DC voltage and its AC signal (<see cref="SupplyAc"/>) while it
        /// plays; null where no supply plays.
        /// </summary>
        protected virtual double[] SupplySamples(int length, double? frequency)
        {
            var supply = SupplyPlays ? SupplyRipple : null;
            if (supply == null)
                return null;
            return SupplyAc(SupplyWaveform, supply.Value.Level, frequency ?? supply.Value.Frequency, length, RunRate).Select(v => supply.Value.Dc + v).ToArray();
        }

        /// <summary>The waveform of the supply's AC signal, named as the PSR generator types name it (Sine where the settings offer no choice).</summary>
        protected internal virtual string SupplyWaveform
        {
            get { return nameof(PsrGeneratorType.Sine); }
        }

        /// <summary>
        /// The AC signal of a supply, <paramref name="length"/> samples at <paramref name="rate"/>: the
        /// waveform named (<see cref="Wave"/>) at <paramref name="frequency"/>, without its DC, at an
        /// rms of <paramref name="level"/>.
        /// </summary>
        internal static double[] SupplyAc(string waveform, double level, double frequency, int length, double rate)
        {
            Func<double, double> wave = Wave(waveform, frequency, out double mean, out double rms);
            return Enumerable.Range(0, length).Select(n => level * (wave(n / rate) - mean) / rms).ToArray();
        }

        /// <summary>
        /// A waveform of peak 1 over time, named as the generators' settings name their waveforms,
        /// with its mean and its rms about the mean: Sine at <paramref name="frequency"/>; Square; PulseNNN,
        /// 1 for NNN thousandths of each period and -1 for the rest; Noise, uniform, a new random
        /// number each call (from the same seed for each waveform made).
        /// </summary>
        internal static Func<double, double> Wave(string name, double frequency, out double mean, out double rms)
        {
            if (name == "Noise")
            {
                var random = new Random(0);
                mean = 0;
                rms = 1 / Math.Sqrt(3);
                return t => 2 * random.NextDouble() - 1;
            }
            if (name != "Square" && !name.StartsWith("Pulse"))
            {
                mean = 0;
                rms = 1 / Math.Sqrt(2);
                return t => Math.Sin(2 * Math.PI * frequency * t);
            }
            double duty = name == "Square" ? 0.5 : int.Parse(name.Substring("Pulse".Length)) / 1000.0;
            mean = 2 * duty - 1;
            rms = 2 * Math.Sqrt(duty * (1 - duty));
            // The period's phase, a rounding error late so that a sample at a period's boundary counts as after it.
            return t => (frequency * t + 1e-9) % 1 < duty ? 1 : -1;
        }
    }
}
