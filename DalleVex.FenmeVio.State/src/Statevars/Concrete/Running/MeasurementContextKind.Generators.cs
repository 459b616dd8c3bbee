using System;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.Wave;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// What a generator plays on one output as its signal type sets it: beside the sine and the
    /// IMD and DIM tones (<see cref="Waveform"/>) and the noise, the standard
    /// generator's square, sine burst, dual and variable phase sines, and its waveform file.
    /// </summary>
    public abstract partial class MeasurementContextKind
    {
        /// <summary>
        /// The samples <paramref name="generator"/> plays on output <paramref name="ch"/>, of the rms
        /// of a sine of peak 1: its noise (<see cref="GeneratorNoise"/>) or its waveform file
        /// (<see cref="FileSamples"/>) where it plays one, a period of a multitone generator's tones
        /// (<see cref="MultitoneWave"/>, its length set by the signal), else <paramref name="length"/> samples
        /// of its signal at <paramref name="frequency"/> (<see cref="ChannelWave"/>, else the sine,
        /// IMD or DIM tones, with the <paramref name="secondTone"/> a step sets), each taken at its
        /// time moved by <paramref name="jitter"/>.
        /// </summary>
        private static double[] PlayedSignal(GeneratorKind generator, int ch, double frequency, int length, Func<double, double> jitter, double? secondTone, double rate)
        {
            var square = generator as SquareGeneratorKind;
            double[] samples = GeneratorNoise(square, length, rate) ?? FileSamples(generator, ch, length, rate) ?? MultitoneWave(generator, ch, rate);
            if (samples != null)
                return samples;
            Func<double, double> wave = ChannelWave(generator, ch, frequency, out double period) ?? (t => Waveform(generator, frequency, t, secondTone, rate));
            // A burst plays whole intervals, which the instrument repeats.
            int interval = (int)Math.Round(period * rate), count = interval > 0 ? interval * ((length + interval - 1) / interval) : length;
            return Enumerable.Range(0, count).Select(n => wave(n / rate + jitter(n / rate))).ToArray();
        }

        /// <summary>
        /// A generator's signal on output <paramref name="ch"/> over time, of the rms of a sine of
        /// peak 1, for the types that play other than a sine at <paramref name="frequency"/>, and
        /// the interval a burst repeats at (0 for none): the standard tone burst of a burst
        /// generator (<see cref="Burst"/>, at its frequency, 1 kHz or 50 Hz, full for 20 ms of every
        /// 500 ms and 20 dB down between, as CEA-2006 bursts); the standard generator's square
        /// (<see cref="Wave"/>) of that rms; its sine burst, for its cycles (or seconds) on out of
        /// each interval from one burst's start to the next, at its low level (a ratio) for the
        /// rest; its dual sine and variable phase sine, on the outputs the output mappings give
        /// signal B, a sine at the second frequency at the dual sine's amplitude ratio, or the sine
        /// moved by the phase offset (B against A). Null for the other types and generators, and
        /// on the outputs that play signal A.
        /// </summary>
        private static Func<double, double> ChannelWave(GeneratorKind generator, int ch, double frequency, out double period)
        {
            period = 0;
            if (generator is BurstGeneratorKind standard)
            {
                period = 0.5;
                return Burst(standard.BurstSignalType.Value == BurstSignalType.Burst50Hz_20dB ? 50 : 1000, 0.02, period, 0.1);
            }
            var square = generator as SquareGeneratorKind;
            bool signalB = square != null && square.OutputChannelMappings[ch].Value == OutputChannelAssignment.Right;
            switch (square?.GeneratorType.Value)
            {
                case SquarewaveGeneratorType.Square:
                    Func<double, double> wave = Wave("Square", frequency, out _, out _);
                    return t => wave(t) / Math.Sqrt(2);
                case SquarewaveGeneratorType.SineBurst:
                    bool inCycles = square.BurstLengthType.Value == SineBurstLengthType.Cycles;
                    period = inCycles ? square.BurstCylesInterval.Value / frequency : square.BurstSecondsInterval.Value;
                    return Burst(frequency, inCycles ? square.BurstCyclesOn.Value / frequency : square.BurstSecondsOn.Value, period, square.BurstLowLevel.Value);
                case SquarewaveGeneratorType.SineDual when signalB:
                    double ratio = square.DualSineAmplRatio.Value, second = square.Frequency2.Clipped.Value;
                    return t => ratio * Math.Sin(2 * Math.PI * second * t);
                case SquarewaveGeneratorType.SineVarPhase when signalB:
                    double phase = square.PhaseOffset.Value * Math.PI / 180;
                    return t => Math.Sin(2 * Math.PI * frequency * t + phase);
                default:
                    return null;
            }
        }

        /// <summary>A sine burst over time: a sine of peak 1 at <paramref name="frequency"/> for <paramref name="on"/> seconds of each <paramref name="interval"/> from the start, at <paramref name="low"/> of it for the rest (a sine throughout for no interval).</summary>
        private static Func<double, double> Burst(double frequency, double on, double interval, double low)
        {
            // The time into the interval, a rounding error late so that a sample at an interval's start counts as in it.
            return t => Math.Sin(2 * Math.PI * frequency * t) * (interval <= 0 || (t + 1e-9) % interval < on ? 1 : low);
        }

        /// <summary>The waveform file settings of a generator set to play a file (the standard generator and those built on it, the multitone generator); null for others.</summary>
        private static ArbWfmSettings PlayedFile(GeneratorKind generator)
        {
            if (generator is SquareGeneratorKind square && square.GeneratorType.Value == SquarewaveGeneratorType.File)
                return square.ArbWfmSettings;
            return generator is MultitoneGeneratorKind multitone && multitone.GeneratorType.Value == MultitoneGeneratorType.File ? multitone.ArbWfmSettings : null;
        }

        /// <summary>
        /// The samples of the waveform file a generator set to play a file (<see cref="PlayedFile"/>) plays on output
        /// <paramref name="ch"/>, full scale a sine's peak of 1: the file's channel its
        /// waveform channel mappings give the output, from its start offset, resampled to the
        /// run's rate (<see cref="Resampled"/>); the whole file where it loops (the instrument
        /// repeats it), else as many times as its repeat count and silence to
        /// <paramref name="length"/>. Null for a generator that plays no file, or whose file is not in the project.
        /// </summary>
        private static double[] FileSamples(GeneratorKind generator, int ch, int length, double runRate)
        {
            ArbWfmSettings settings = PlayedFile(generator);
            if (settings == null || settings.WfmHandle.Value == null || BlobStore.Instance == null
                || !BlobStore.Instance.GetAllBlobHandles().Contains(settings.WfmHandle.Value))
                return null;
            double[,] samples = WfmUtil.ReadSamples(settings.WfmHandle.Value, out double rate);
            int channel = Math.Min((int)settings.WaveChannelMappings[ch].Value, samples.GetLength(0) - 1);
            int start = Math.Min(settings.StartOffsetInSamples.Value, samples.GetLength(1));
            double[] played = Resampled(Enumerable.Range(start, samples.GetLength(1) - start).Select(i => samples[channel, i]).ToArray(), rate, runRate);
            int count = played.Length * (settings.LoopWfm.Value ? 1 : settings.RepeatWfmCount.Value);
            return Enumerable.Range(0, settings.LoopWfm.Value ? count : Math.Max(count, length)).Select(n => n < count ? played[n % played.Length] : 0).ToArray();
        }

        /// <summary>Whether a generator plays its waveform file bit for bit (asked for, or an encoded stream): its samples as they are, its level not applied.</summary>
        private static bool PlaysBitExact(GeneratorKind generator)
        {
            return PlayedFile(generator)?.ComputedBitExact.Value == true;
        }

        /// <summary>
        /// Samples taken at <paramref name="rate"/> over the same time at the run's rate <paramref name="runRate"/>, by the
        /// natural cubic spline through them, running on into their first sample, as they play
        /// again; the samples themselves at the run's rate.
        /// </summary>
        private static double[] Resampled(double[] samples, double rate, double runRate)
        {
            if (rate == runRate || samples.Length == 0)
                return samples;
            double[] times = Enumerable.Range(0, samples.Length + 1).Select(i => i / rate).ToArray();
            int count = (int)Math.Round(samples.Length * runRate / rate);
            return Interpolation.InterpolateAt(InterpolationType.CubicSpline, times, samples.Concat(new[] { samples[0] }).ToArray(),
                Enumerable.Range(0, count).Select(n => Math.Min(n / runRate, times[samples.Length])).ToArray(), false);
        }
    }
}
