using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Running a stepped sweep: the generator steps through the sweep's points (its frequency,
    /// level or DC offset, as the sweep's unit names), each step is acquired, and each XY result
    /// gets one point a step on each channel: its data axis read at that step as the meter of the
    /// same axis reads it, against the step's value (or another reading, for an X axis that is
    /// one, such as the measured level).
    /// </summary>
    public abstract partial class MeasurementContextKind
    {
        /// <summary>One step of the last sweep: the value the generator was set to and the inputs acquired at it.</summary>
        private sealed class SweepStep
        {
            public SweepStep(double value, double? frequency, double? level, OmDataChannelCollection input)
            {
                Value = value;
                Frequency = frequency;
                Level = level;
                Input = input;
            }

            public double Value { get; }

            /// <summary>The frequency and level the step played in place of the generator's, or null.</summary>
            public double? Frequency { get; }

            public double? Level { get; }

            public OmDataChannelCollection Input { get; }

            /// <summary>The outputs the generator played at the step; null for a step read from files.</summary>
            public double[][] Played { get; set; }

            /// <summary>The step's signals, one a channel, kept for every result's readings so that each is analyzed once.</summary>
            public ChannelSignal[] Signals { get; set; }
        }

        /// <summary>The steps the running sweep acquired; null while no sweep runs.</summary>
        private List<SweepStep> _sweepSteps;

        /// <summary>
        /// What a run plays and acquires, once its generator is regulated where it regulates
        /// (<see cref="Regulate"/>): each step of a stepped sweep (the last step's inputs
        /// returned), the chirp of a chirp measurement, the frames of a measurement's FFT, or
        /// else one reading's length of the generator.
        /// </summary>
        private OmDataChannelCollection AcquireRun(MeasurementProgressEventHandler progress)
        {
            Regulate(progress);
            SweepParamsBase sweep = SteppedSweep;
            if (sweep != null)
                return AcquireSweep(sweep, progress);
            double[][] outputs = RunOutputs(ReadingLength, out double rate);
            _crosstalkAcquisitions = AcquireChirpCrosstalk(outputs, rate);
            return SettledAcquire(outputs, rate, RunLength);
        }

        /// <summary>The samples a run takes of each input (or of each file it analyzes): one chirp, the FFT's frames, the acquisition time set, or one reading.</summary>
        private int RunLength
        {
            get
            {
                ChirpBaseSettingsKind chirp = RunChirp;
                FftSettings fft = RunFft;
                return chirp != null ? ChirpLength(chirp) : fft != null ? FftSampleCount(fft) : DelayStimulus?.Length ?? AcquisitionLength ?? ReadingLength;
            }
        }

        /// <summary>The samples a measurement that acquires for a set time (<see cref="AcquisitionTime"/>) takes; null for others.</summary>
        private int? AcquisitionLength
        {
            get
            {
                double seconds = AcquisitionTime;
                return seconds > 0 ? (int)Math.Round(seconds * RunRate) : (int?)null;
            }
        }

        /// <summary>The time (s) a measurement that acquires for a set time (a DC level or noise reading) acquires: its settings' acquisition time; 0 for others.</summary>
        protected virtual double AcquisitionTime
        {
            get { return (RunSettings as AcquisitionTimingSettingsKind)?.AcquisitionTime.Value ?? 0; }
        }

        /// <summary>Lets go of what a run acquired and worked out once its results are stored.</summary>
        private void EndRun()
        {
            _sweepSteps = null;
            _chirpResponse = null;
            _impedances = null;
            _residuals = null;
            _rubAndBuzz = null;
            _crosstalkAcquisitions = null;
        }

        /// <summary>
        /// The points a stepped sweep measurement steps its generator through: the sweep held by
        /// the measurement, its settings or its generator (not an outer nested sweep, not a
        /// chirp's range); null for a measurement that does not step.
        /// </summary>
        protected virtual SweepParamsBase SteppedSweep
        {
            get
            {
                var owners = new[] { this, RunSettings as CollectionKind, GetChild("Generator") as CollectionKind };
                return owners.Where(o => o != null).SelectMany(o => o.Children).OfType<SweepParamsBase>().FirstOrDefault();
            }
        }

        /// <summary>
        /// The values a sweep steps through, in the unit of its From: its table (Custom), the
        /// preferred numbers of its ISO R series between its ends, or its points spaced evenly on
        /// a log or linear scale.
        /// </summary>
        internal static double[] SweepPoints(SweepParamsBase sweep)
        {
            double from = sweep.FromClipped.Value, to = sweep.ToClipped.Value;
            switch (sweep.StepType.Value)
            {
                case SweepStepType.Custom:
                    return (sweep.SourceValues.Value ?? new double[0]).Select(sweep.Clip).ToArray();
                case SweepStepType.ISO_R:
                    int perDecade = 10 << (int)sweep.IsoRSpacing.Value;
                    double lo = Math.Min(from, to), hi = Math.Max(from, to);
                    int first = (int)Math.Ceiling(Math.Log10(lo) * perDecade - 1e-9), last = (int)Math.Floor(Math.Log10(hi) * perDecade + 1e-9);
                    double[] series = Enumerable.Range(first, Math.Max(0, last - first + 1)).Select(i => Math.Pow(10, i / (double)perDecade)).ToArray();
                    return from <= to ? series : series.Reverse().ToArray();
                default:
                    int points = sweep.Points.Value;
                    bool log = sweep.StepType.Value == SweepStepType.Log && from > 0 && to > 0;
                    return Enumerable.Range(0, points).Select(i => Interpolation.GraphIdx2XValue(i, from, to, points, log)).ToArray();
            }
        }

        /// <summary>
        /// Steps the generator through the sweep and acquires each step: a whole number of
        /// cycles of the step's frequency, about as long as one reading, and at least three
        /// cycles of the lower of a tone pair it plays, so that the pair reads apart, at the level its
        /// regulation finds where the sweep regulates at each step (<see cref="RegulatedStepLevel"/>). A sweep of a measurement
        /// with a jitter generator steps the jitter's frequency or peak level. Returns the last step's inputs.
        /// </summary>
        private OmDataChannelCollection AcquireSweep(SweepParamsBase sweep, MeasurementProgressEventHandler progress)
        {
            double[] points = SweepPoints(sweep);
            if (points.Length == 0)
                throw ApiExtensions.MakeException(APError.SweepPointsNotDefined);
            Unit unit = sweep.From.Unit;
            bool jitter = RunJitter != null;
            double rate = RunRate;
            var steps = new List<SweepStep>();
            for (int i = 0; i < points.Length; i++)
            {
                double value = points[i];
                double? frequency = unit == Unit.Hertz && !jitter ? value : (double?)null;
                double? level = unit == Unit.Volts ? value : unit == Unit.VoltDc ? 0 : (double?)null;
                double? offset = unit == Unit.VoltDc ? value : (double?)null;
                double? jitterFrequency = unit == Unit.Hertz && jitter ? value : (double?)null;
                double? jitterPeak = unit == Unit.JitterSeconds ? value : unit == Unit.Ui ? value / (128 * rate) : (double?)null;
                double played = frequency ?? (RunGenerator as SquareGeneratorKind)?.Frequency.Clipped.Value ?? SupplyRipple?.Frequency ?? 1000;
                (double First, double? Second)? tones = frequency == null ? null : StepTones(frequency.Value);
                double lowest = tones?.Second == null ? double.PositiveInfinity : Math.Min(tones.Value.First, tones.Value.Second.Value);
                int cycles = Math.Max(1, (int)Math.Round(played * Math.Max(RunSampleCount / RunSampleRate, 3 / lowest)));
                int length = Math.Max(1, (int)Math.Round(cycles * rate / played));
                level = RegulatedStepLevel(length, frequency) ?? level;
                double[][] outputs = GeneratorOutputs(length, frequency, level, offset, jitterFrequency, jitterPeak);
                steps.Add(new SweepStep(value, frequency, level, SettledAcquire(outputs, rate, length, played, frequency, level)) { Played = outputs });
                progress?.Invoke(50 * (i + 1) / points.Length, Name.Value);
            }
            _sweepSteps = steps;
            return steps[steps.Count - 1].Input;
        }

        /// <summary>
        /// Analyzing files for a stepped frequency sweep: the files hold the sweep of the analyzer's
        /// sweep table (<see cref="SteppedFrequencySweepSettingsKind.AnalyzerSignalSettings"/>, the bench
        /// stepped sweep's <see cref="SteppedSweepSettingsKind.FrequencySweepSignalSettings"/>) as
        /// its waveform plays it: the pilot tone where the table has one, then each step's frequency
        /// for the step's duration. Each step is cut out of the middle of its duration, a whole number
        /// of cycles of its frequency about as long as one reading (at most half the step). Returns
        /// the last step's samples; null for a measurement without a sweep table.
        /// </summary>
        private OmDataChannelCollection ReadSweepFiles(string[] files)
        {
            ExternalSweepDefinition.SweepDefinition table = ((RunSettings as SteppedFrequencySweepSettingsKind)?.AnalyzerSignalSettings
                ?? (RunSettings as SteppedSweepSettingsKind)?.FrequencySweepSignalSettings)?.Definition;
            if (table == null)
                return null;
            OmDataChannelCollection all = ReadFiles(files, int.MaxValue);
            double[] time = all[0].XValues.Take(2).ToArray();
            double rate = time.Length > 1 ? 1 / (time[1] - time[0]) : RunSampleRate;
            double start = table.UsingPilotTone ? table.PilotFrequencyDuration : 0;
            var steps = new List<SweepStep>();
            for (int i = 0; i < table.RealToneFrequency.Length; i++)
            {
                double frequency = table.RealToneFrequency[i], duration = table.RealToneFrequencyDuration[i];
                int cycles = Math.Max(1, (int)Math.Round(frequency * Math.Min(RunSampleCount / RunSampleRate, duration / 2)));
                int length = (int)Math.Round(cycles * rate / frequency), first = (int)Math.Round((start + duration / 2) * rate) - length / 2;
                steps.Add(new SweepStep(frequency, null, null, Block(all, first, length)));
                start += duration;
            }
            if (steps.Count == 0)
                throw ApiExtensions.MakeException(APError.SweepPointsNotDefined);
            _sweepSteps = steps;
            return steps[steps.Count - 1].Input;
        }

        /// <summary>
        /// The XY result of a sweep: a point a step on each channel, the reading of the result's
        /// data axis (<see cref="ReadingSignals"/>, with the step's frequency and level where the
        /// generator plays, the level through the generator's EQ at the step's frequency) against the step's value, or against the level read at the step for
        /// a result over the measured level; a result of several traces a channel has each trace's
        /// reading (<see cref="TraceReading"/>), a reading of the whole input that of the bench meter
        /// (<see cref="InputReading"/>, the errors against what the step played); a relative level over frequency is the level against
        /// the step nearest the reference frequency, a linearity the gain against the gain at the
        /// step nearest its relative level. Null while no sweep runs or for a result not read at
        /// each step.
        /// </summary>
        private OmDataChannelCollection ComputeSweep(ResultKindBase result, int index)
        {
            List<SweepStep> steps = _sweepSteps;
            MeasurementResultType type = result.ResultType;
            if (steps == null || type.DisplayType != ResultDisplayType.Xy)
                return null;
            int traces = result.NumTracesPerChannel;
            var y = new double[steps.Count][];
            var x = new double[steps.Count][];
            for (int i = 0; i < steps.Count; i++)
            {
                ChannelSignal[] signals = AtStep(ReadingSignals(steps[i].Input, result), steps[i].Frequency, steps[i].Level);
                foreach (ChannelSignal signal in signals.Where(s => !double.IsNaN(s.SupplyLevel)))
                    signal.SupplyFrequency = steps[i].Frequency ?? signal.SupplyFrequency;
                if (steps[i].Signals == null)
                    steps[i].Signals = signals;
                for (int ch = 0; ch < signals.Length; ch++)
                {
                    steps[i].Signals[ch].Harmonics = signals[ch].Harmonics;
                    steps[i].Signals[ch].ImdOrders = signals[ch].ImdOrders;
                    steps[i].Signals[ch].Reference = signals[ch].Reference == null ? null : steps[i].Signals[Array.IndexOf(signals, signals[ch].Reference)];
                }
                signals = steps[i].Signals;
                double? whole = steps[i].Played == null ? null : InputReading(type.DataAxis, steps[i].Input, result.InputIndex, signals.Length, steps[i].Played);
                y[i] = whole != null ? Enumerable.Repeat(whole.Value, signals.Length * traces).ToArray()
                    : signals.SelectMany(s => Enumerable.Range(0, traces).Select(trace => TraceReading(s, type.DataAxis, trace, traces))).ToArray();
                x[i] = signals.SelectMany(s => Enumerable.Repeat(type.XAxis == AxisDataType.MeasuredLevel ? s.Reading(AxisDataType.Level) : steps[i].Value, traces)).ToArray();
            }
            AxisDataType? relative = type.DataAxis == AxisDataType.RelativeLevel && type.XAxis == AxisDataType.Frequency ? AxisDataType.Level
                : result is LinearityResultKind ? AxisDataType.Gain : (AxisDataType?)null;
            if (relative != null)
            {
                int reference = RelativeLevelReference(result, steps.Select(s => s.Value).ToArray());
                y = steps.Select(s => s.Signals.Select((g, ch) => g.Reading(relative.Value) / steps[reference].Signals[ch].Reading(relative.Value)).ToArray()).ToArray();
            }
            OmDataChannelCollection first = steps[0].Input;
            OmDataArray[] arrays = Enumerable.Range(0, first.ChannelCount * traces).Select(k => new OmDataArray(x.Select(r => r[k]).ToArray(), y.Select(r => r[k]).ToArray())).ToArray();
            return new OmDataChannelCollection(first.ChannelNames, traces, arrays, AxisUnit(result, true), ReadingUnit(result), DataType.Measured, DateTime.Now) { DataIndex = index };
        }

        /// <summary>
        /// <paramref name="signals"/> read at a step that played <paramref name="frequency"/> or
        /// <paramref name="level"/> in place of the generator's: on each channel the generator
        /// plays, the step's frequency and the level played there (through the generator's EQ).
        /// </summary>
        private ChannelSignal[] AtStep(ChannelSignal[] signals, double? frequency, double? level)
        {
            for (int ch = 0; ch < signals.Length; ch++)
            {
                ChannelSignal signal = signals[ch];
                if (double.IsNaN(signal.GeneratorLevel))
                    continue;
                signal.GeneratorFrequency = frequency ?? signal.GeneratorFrequency;
                Func<double, double> eq = frequency == null && level == null ? null : Eq(RunGenerator, level ?? RunGenerator.Ampl.LevelOf(ch));
                signal.GeneratorLevel = eq?.Invoke(signal.GeneratorFrequency) ?? level ?? signal.GeneratorLevel;
            }
            return signals;
        }

        /// <summary>
        /// The index of the frequency a relative level is against, or of the step's level a
        /// linearity is against: the one nearest (on a log scale) the result's reference frequency
        /// (1 kHz where it has none) or the linearity's relative level.
        /// </summary>
        private static int RelativeLevelReference(ResultKindBase result, double[] frequencies)
        {
            double reference = result is LinearityResultKind linearity ? linearity.RelativeLevel.Value : (result as RelativeLevelResultKind)?.RelativeLevelFrequency.Value ?? 1000;
            return Enumerable.Range(0, frequencies.Length).OrderBy(i => Math.Abs(Math.Log(frequencies[i] / reference))).FirstOrDefault();
        }
    }
}
