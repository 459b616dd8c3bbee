using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Settled readings: a measurement with settling settings (<see cref="ISettlingInfo"/>) takes
    /// its meter reading, and each step of its sweep, once the signal has settled, as each of its
    /// enabled settings sets: after its delay (its time, and at least its cycles of the signal's
    /// frequency) readings are taken one after the other, each over one reading's length (Flat) or
    /// over the whole readings its averaging time covers (Average), until the last readings of the
    /// quantity it settles (a Flat setting's over its settling time, at least its cycles, and the
    /// reading after; an Average setting's last two) agree on each channel within its tolerance
    /// (percent, degrees for a phase). The last reading is the one the results are worked out from.
    /// Readings stop unsettled, the last kept, when the signal ends (a file analyzed) or after the
    /// time the signal path's input lets a reading take to settle (its settling timeout).
    /// </summary>
    public abstract partial class MeasurementContextKind
    {
        /// <summary>The measurement's settling settings in force (enabled and active); none for a measurement that reads a chirp, FFT frames or a stimulus.</summary>
        private SettlingParamsKind[] RunSettlers
        {
            get
            {
                if (RunChirp != null || RunFft != null || DelayStimulus != null)
                    return new SettlingParamsKind[0];
                return (this as ISettlingInfo)?.SettlingItems.Select(i => i.Settler).Where(s => s.Enabled.Value && s.Active.Value).ToArray()
                    ?? new SettlingParamsKind[0];
            }
        }

        /// <summary>
        /// A settled reading of <paramref name="length"/> samples at <paramref name="rate"/> of a
        /// signal at <paramref name="frequency"/> (NaN for none known): <paramref name="read"/> gives
        /// the samples of the inputs from a sample on (from the generator's start, or the file's),
        /// null past the signal's end; <paramref name="signals"/> the signals a result reads in a
        /// reading. Without settling, the first reading.
        /// </summary>
        private OmDataChannelCollection Settled(int length, double frequency, double rate, Func<long, int, OmDataChannelCollection> read,
            Func<OmDataChannelCollection, ResultKindBase, ChannelSignal[]> signals)
        {
            SettlingParamsKind[] settlers = RunSettlers;
            if (settlers.Length == 0)
                return read(0, length);
            double period = frequency > 0 ? 1 / frequency : 0;
            long start = (long)Math.Round(settlers.Max(s => Math.Max(s.DelayTime.Value, s.DelayCycles.Value * period)) * rate);
            double averaging = settlers.Where(s => s.Algorithm.Value == SettlingAlgorithm.Average).Select(s => s.AveragingTime.Value).DefaultIfEmpty(0).Max();
            int span = length * Math.Max(1, (int)Math.Ceiling(averaging * rate / length - 1e-9));
            int[] points = settlers.Select(s => s.Algorithm.Value == SettlingAlgorithm.Average ? 2
                : 1 + Math.Max(1, (int)Math.Ceiling(Math.Max(s.SettlingTime.Value, s.SettlingCycles.Value * period) * rate / span - 1e-9))).ToArray();
            ResultKindBase[] results = settlers.Select(s => SettledResult(SettledAxis(s.SettlingType))).ToArray();
            double timeout = SetupContext?.TimeDomainSettling[results.FirstOrDefault()?.InputIndex ?? 0].Timeout.Value ?? 0;
            long end = start + (long)Math.Round(timeout * rate);
            OmDataChannelCollection reading = read(start, span) ?? read(start = 0, span), last = null;
            var history = new List<Lazy<double[]>[]>();
            while (reading != null)
            {
                OmDataChannelCollection taken = reading;
                history.Add(last != null && SameSamples(last, taken) ? history[history.Count - 1] : settlers.Select((s, k) => new Lazy<double[]>(() =>
                    signals(taken, results[k]).Select(g => g.Reading(SettledAxis(s.SettlingType).Value)).ToArray())).ToArray());
                last = taken;
                if (settlers.Select((s, k) => results[k] == null || history.Count >= points[k] && SettlerAgrees(s, history.Skip(history.Count - points[k]).Select(h => h[k]).ToArray())).All(settled => settled))
                    break;
                start += span;
                reading = start + span > end ? null : read(start, span);
            }
            return last;
        }

        /// <summary>
        /// Whether the readings of a setting's quantity agree on each channel within its tolerance;
        /// readings of the same samples (one reading held twice) agree unread.
        /// </summary>
        private static bool SettlerAgrees(SettlingParamsKind settler, Lazy<double[]>[] recent)
        {
            if (recent.Distinct().Count() == 1)
                return true;
            bool degrees = settler.Mode == SettlingMode.Degrees;
            double[][] values = recent.Select(r => r.Value).ToArray();
            return Enumerable.Range(0, values.Min(v => v.Length)).All(ch => Agree(values.Select(v => v[ch]).ToArray(), degrees ? settler.DegreesTolerance.Value : settler.PercentTolerance.Value, degrees));
        }

        /// <summary>
        /// Whether readings agree: they lie within <paramref name="tolerance"/> of each other, in
        /// percent of their mean, or in degrees for a phase; a reading that can't be made (NaN) counts as settled.
        /// </summary>
        internal static bool Agree(double[] readings, double tolerance, bool degrees)
        {
            if (readings.Any(double.IsNaN))
                return true;
            return readings.Max() - readings.Min() <= (degrees ? tolerance : Math.Abs(readings.Average()) * tolerance / 100);
        }

        /// <summary>The data axis whose reading a setting settles; null for a quantity no reading gives.</summary>
        private static AxisDataType? SettledAxis(SettlingParametersType type)
        {
            switch (type)
            {
                case SettlingParametersType.ThdN:
                case SettlingParametersType.ThdN_Accumulate:
                    return AxisDataType.ThdNRatio;
                case SettlingParametersType.InterchannelPhase:
                    return AxisDataType.Phase;
                case SettlingParametersType.Imd:
                    return AxisDataType.ImdRatio;
                case SettlingParametersType.Signal:
                case SettlingParametersType.Amplitude:
                case SettlingParametersType.CmrrSignal:
                case SettlingParametersType.CmrrCommonMode:
                    return AxisDataType.Level;
                case SettlingParametersType.Noise:
                    return AxisDataType.NoiseLevel;
                case SettlingParametersType.Sinad:
                    return AxisDataType.SinadRatio;
                case SettlingParametersType.DimSettling:
                    return AxisDataType.DimRatio;
                default:
                    return Enum.TryParse(type.ToString(), out AxisDataType axis) ? axis : (AxisDataType?)null;
            }
        }

        /// <summary>The result whose settings a settled quantity is read with: the measurement's of its data axis, else its first; null for none.</summary>
        private ResultKindBase SettledResult(AxisDataType? axis)
        {
            if (axis == null)
                return null;
            ResultKindBase[] results = ResultList.Items.Where(r => !r.IsDerived).ToArray();
            return results.FirstOrDefault(r => r.ResultType.DataAxis == axis) ?? results.FirstOrDefault();
        }

        /// <summary>Whether two readings hold the same samples on each channel (and so read alike).</summary>
        private static bool SameSamples(OmDataChannelCollection a, OmDataChannelCollection b)
        {
            return a.ChannelCount == b.ChannelCount && Enumerable.Range(0, a.ChannelCount).All(ch => a[ch].YValues.SequenceEqual(b[ch].YValues));
        }

        /// <summary>
        /// A settled reading of the measurement's inputs while it plays <paramref name="outputs"/>,
        /// a signal at <paramref name="played"/> (the generator's frequency where null); at a sweep's
        /// step, read with the step's <paramref name="frequency"/> and <paramref name="level"/>. The
        /// instrument plays the outputs over and over and a reading begins with them: the first
        /// after the delay, and each after it, at their next repeat.
        /// </summary>
        private OmDataChannelCollection SettledAcquire(double[][] outputs, double rate, int length, double? played = null, double? frequency = null, double? level = null)
        {
            return Settled(length, played ?? GeneratorFrequency, rate, (start, n) => Acquire(outputs, rate, n),
                (input, result) => AtStep(ReadingSignals(input, result), frequency, level));
        }

        /// <summary>The frequency the measurement's generator plays; NaN for none.</summary>
        private double GeneratorFrequency
        {
            get { return (RunGenerator as SquareGeneratorKind)?.Frequency.Clipped.Value ?? double.NaN; }
        }

        /// <summary>
        /// A settled reading of the files analyzed: the readings follow one another through the
        /// files, from the delay on where they hold a reading after it, else from their start;
        /// without settling, their first samples.
        /// </summary>
        private OmDataChannelCollection SettledFiles(string[] files)
        {
            if (RunSettlers.Length == 0)
                return ReadFiles(files);
            OmDataChannelCollection all = ReadFiles(files, int.MaxValue);
            int count = all.GetData().Max(a => a.Length);
            double[] time = all[0].XValues.Take(2).ToArray();
            double rate = time.Length > 1 ? 1 / (time[1] - time[0]) : RunSampleRate;
            return Settled(RunLength, GeneratorFrequency, rate,
                (start, n) => start + n <= count ? Block(all, (int)start, n) : start == 0 ? Block(all, 0, Math.Min(n, count)) : null, ReadingSignals);
        }

        /// <summary>The samples of each channel from <paramref name="first"/> on, <paramref name="length"/> of them, as input data.</summary>
        private static OmDataChannelCollection Block(OmDataChannelCollection all, int first, int length)
        {
            OmDataArray[] arrays = Enumerable.Range(0, all.ChannelCount).Select(ch => new OmDataArray(all[ch].XValues.Skip(first).Take(length).ToArray(), all[ch].YValues.Skip(first).Take(length).ToArray())).ToArray();
            return new OmDataChannelCollection(all.ChannelNames, arrays, all.XUnit, all.YUnit, all.EndTime, double.NaN, DataType.Input);
        }
    }
}
