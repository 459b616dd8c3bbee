using System;
using System.Linq;
using System.Numerics;
using DalleVex.API;
using DalleVex.Processing.Transforms;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// What a generator with an EQ (a stepped frequency sweep's, a chirp's) plays through it: its
    /// tone at the level the EQ gives at the tone's frequency, its chirp shaped by the curve.
    /// </summary>
    public abstract partial class MeasurementContextKind
    {
        /// <summary>
        /// The level (V rms) <paramref name="generator"/> plays over frequency for the level
        /// <paramref name="level"/> it is set to (or a step sets) on an output: through its EQ
        /// (<see cref="GenEqSettingsKind.LevelOver"/>) where it has one on, else that level at every
        /// frequency (and at no frequency). Its noise and waveform file are played as they are.
        /// </summary>
        private static Func<double, double> PlayedLevels(GeneratorKind generator, double level)
        {
            Func<double, double> eq = Eq(generator, level);
            return f => eq == null || double.IsNaN(f) ? level : eq(f);
        }

        /// <summary>The level over frequency <paramref name="generator"/>'s EQ gives for <paramref name="level"/>; null where it plays none (<see cref="PlayedLevels"/>).</summary>
        private static Func<double, double> Eq(GeneratorKind generator, double level)
        {
            SquarewaveGeneratorType? type = (generator as SquareGeneratorKind)?.GeneratorType.Value;
            return type == SquarewaveGeneratorType.Noise || type == SquarewaveGeneratorType.File ? null
                : generator?.Ampl.GenEqSettings?.LevelOver(level, generator.FindAncestorOf<MeasurementContextKind>()?.UnitReferences?.Value);
        }

        /// <summary>
        /// A stimulus of peak 1 (<paramref name="unit"/>, at <paramref name="rate"/>) as
        /// <paramref name="generator"/> plays it at <paramref name="level"/> (V rms): each bin of
        /// its transform at the level the EQ gives at the bin's frequency (<see cref="PlayedLevels"/>);
        /// scaled alone where the generator has no EQ on.
        /// </summary>
        private static double[] EqualizedStimulus(GeneratorKind generator, double[] unit, double level, double rate)
        {
            Func<double, double> levels = Eq(generator, level);
            if (levels == null)
                return unit.Select(v => v * level * Math.Sqrt(2)).ToArray();
            int n = unit.Length;
            Complex[] spectrum = Fft.Transform(unit);
            return Fft.Inverse(spectrum.Select((v, k) => v * levels(Math.Min(k, n - k) * rate / n) * Math.Sqrt(2)).ToArray()).Select(v => v.Real).ToArray();
        }
    }
}
