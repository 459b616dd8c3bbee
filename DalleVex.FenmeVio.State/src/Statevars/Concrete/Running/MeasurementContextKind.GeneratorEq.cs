using System;
using System.Linq;
using System.Numerics;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.Om.Common;
using DalleVex.Processing.Transforms;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// What a generator with an EQ (a stepped frequency sweep's, a chirp's) plays through it: its
    /// tone at the level the EQ gives at the tone's frequency, its chirp shaped by the curve; and
    /// what every output plays through the signal path's output EQ, and each input reads through
    /// its input EQ.
    /// </summary>
    public abstract partial class MeasurementContextKind
    {
        /// <summary>
        /// The level (V rms) <paramref name="generator"/> plays over frequency for the level
        /// <paramref name="level"/> it is set to (or a step sets) on an output: through its EQ
        /// (<see cref="GenEqSettingsKind.LevelOver"/>) where it has one on, else that level at every
        /// frequency (and at no frequency). Its noise and waveform file are played as they are.
        /// </summary>
        internal static Func<double, double> PlayedLevels(GeneratorKind generator, double level)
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
            return Shaped(unit, rate, f => levels(f) * Math.Sqrt(2));
        }

        /// <summary>
        /// The outputs as <paramref name="setup"/>'s output EQ passes them on (<see cref="SignalPathSetupContext.OutputEqTable"/>,
        /// a ratio over frequency, read as <see cref="EqCurveFiles.Over"/> reads a curve): each
        /// output's samples times the curve's ratio at each frequency but DC (<see cref="Shaped"/>);
        /// as they are where no curve is chosen. The readings are against the generator's level.
        /// A run's outputs, a Set Device Delay step's and a stepped probe's play through it.
        /// </summary>
        internal static double[][] ThroughOutputEq(SignalPathSetupContext setup, double[][] outputs, double rate)
        {
            OmDataArray table = setup?.OutputEqTable.Value;
            return outputs.Select(o => o.Any(v => v != 0) ? ThroughCurve(table, o, rate) : o).ToArray();
        }

        /// <summary>
        /// Plays <paramref name="outputs"/> (at <paramref name="rate"/>) and acquires <paramref name="length"/>
        /// samples of the run's input (<paramref name="channels"/> channels, else <see cref="InputChannelCount"/>),
        /// each channel as it reads through its curve of the signal path's input EQ
        /// (<see cref="InputEqArrayKind"/>; the first channel's for every channel with TrackFirst),
        /// as the output EQ passes an output on; an input that measures jitter reads the jitter of
        /// the digital output's clock (<see cref="ClockJitter"/>) in place of the audio.
        /// </summary>
        private OmDataChannelCollection Acquire(double[][] outputs, double rate, int length, int channels = 0) =>
            Acquire(SetupContext, outputs, rate, length, channels > 0 ? channels : InputChannelCount, ClockJitter(outputs.Select(o => o.Length).DefaultIfEmpty(0).Max(), rate));

        /// <summary>
        /// Plays <paramref name="outputs"/> and acquires <paramref name="length"/> samples of
        /// <paramref name="channels"/> inputs (one per output when 0), each read through its curve
        /// of <paramref name="setup"/>'s input EQ, as a run acquires (a step's or a stepped probe's),
        /// in the level unit of the input's domain (FS from a digital input); the digital output's
        /// clock carries <paramref name="clockJitter"/>, which an input of <paramref name="setup"/>
        /// that measures jitter reads.
        /// </summary>
        internal static OmDataChannelCollection Acquire(SignalPathSetupContext setup, double[][] outputs, double rate, int length, int channels = 0, double[] clockJitter = null)
        {
            OmDataChannelCollection heard = OmManager.Instance.Acquire(outputs, rate, length, channels, clockJitter, setup?.InputSettings[0].InputDomain.Value ?? InputDomain.Analog);
            InputEqArrayKind eqs = setup?.InputSettings[0].InputEq;
            if (eqs == null)
                return heard;
            OmDataArray[] data = heard.GetData().Select((a, ch) => new OmDataArray(a.XValues.ToArray(),
                ThroughCurve(eqs[eqs.TrackFirst.Value ? 0 : ch].EqTable.Value, a.YValues.ToArray(), rate))).ToArray();
            return new OmDataChannelCollection(heard.ChannelNames, data, heard.XUnit, DomainUnit(setup, AxisDataType.Level, 0).Value, heard.EndTime, heard.LowFreqMark, heard.DataType);
        }

        /// <summary>
        /// Samples through an EQ curve (<paramref name="table"/>, a ratio over frequency, read as
        /// <see cref="EqCurveFiles.Over"/> reads a curve): times its ratio at each frequency but DC
        /// (<see cref="Shaped"/>); as they are without a curve.
        /// </summary>
        private static double[] ThroughCurve(OmDataArray table, double[] samples, double rate)
        {
            if (table == null || table.Length == 0)
                return samples;
            Func<double, double> ratio = EqCurveFiles.Over(table.XValues.ToArray(), table.YValues.ToArray());
            return Shaped(samples, rate, f => f == 0 ? 1 : ratio(f));
        }

        /// <summary>Samples, taken as repeating (as the instrument plays them), each bin of their transform times <paramref name="gain"/> at its frequency (Hz, at <paramref name="rate"/>).</summary>
        private static double[] Shaped(double[] samples, double rate, Func<double, double> gain)
        {
            int n = samples.Length;
            Complex[] spectrum = Fft.Transform(samples);
            return Fft.Inverse(spectrum.Select((v, k) => v * gain(Math.Min(k, n - k) * rate / n)).ToArray()).Select(v => v.Real).ToArray();
        }
    }
}
