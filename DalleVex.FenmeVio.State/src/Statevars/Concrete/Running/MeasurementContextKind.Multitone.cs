using System;
using System.Linq;
using System.Numerics;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.FenmeVio.UserModelServices;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Processing.Transforms;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Multitone signals: a multitone generator plays one period of its signal's tones, repeated,
    /// and a multitone analyzer reads each tone of the signal it expects from the FFT of the
    /// signal's length (every tone on a bin of it, so no window), averaged over as many periods as
    /// its averages: the tones' levels, gain, relative level and phase over frequency, their rms
    /// and highest level, and what is not a tone (TD+N).
    /// </summary>
    public abstract partial class MeasurementContextKind
    {
        /// <summary>The multitone signal a generator plays: a multitone generator's signal, unless it plays a waveform file; null for others.</summary>
        private static MultitoneSignal PlayedMultitone(GeneratorKind generator)
        {
            var multitone = generator as MultitoneGeneratorKind;
            return multitone == null || multitone.GeneratorType.Value == MultitoneGeneratorType.File ? null : multitone.MultitoneSettings.MultitoneSignal.Value;
        }

        /// <summary>The tones (A or B) of <paramref name="signal"/> that channel <paramref name="ch"/> carries: as an output's assignment sets, odd channels A and even B by default.</summary>
        private static ToneDefinition[] ChannelTones(MultitoneSignal signal, int ch, OutputChannelMappingsKind mappings = null)
        {
            OutputChannelAssignment assignment = mappings != null && ch < mappings.Length ? mappings[ch].Value
                : OutputChannelMappingsKind.DefaultAssignment(OutputChannelAssignments.Default, ch);
            return signal.Tones[Math.Min(assignment == OutputChannelAssignment.Right ? 1 : 0, signal.Tones.Length - 1)];
        }

        /// <summary>
        /// The rms level of each of <paramref name="tones"/> when they play at <paramref name="level"/>
        /// rms together: the level shared as their amplitudes are against each other.
        /// </summary>
        private static double[] ToneLevels(ToneDefinition[] tones, double level)
        {
            double total = Math.Sqrt(tones.Sum(t => t.Amplitude * t.Amplitude));
            return tones.Select(t => level * t.Amplitude / total).ToArray();
        }

        /// <summary>One period of the tones output <paramref name="ch"/> plays (their phases in degrees, as cosines), of the rms of a sine of peak 1; null for a generator that plays no multitone.</summary>
        private static double[] MultitoneWave(GeneratorKind generator, int ch, double rate)
        {
            MultitoneSignal signal = PlayedMultitone(generator);
            if (signal == null)
                return null;
            ToneDefinition[] tones = ChannelTones(signal, ch, ((MultitoneGeneratorKind)generator).OutputChannelMappings);
            double[] levels = ToneLevels(tones, Math.Sqrt(0.5));
            return Enumerable.Range(0, signal.Length).Select(n => tones.Select((t, i) =>
                levels[i] * Math.Sqrt(2) * Math.Cos(2 * Math.PI * t.Frequency * n / rate + t.Phase * Math.PI / 180)).Sum()).ToArray();
        }

        /// <summary>
        /// A multitone analyzer's result from the acquired inputs, as it expects <paramref name="signal"/>
        /// over <paramref name="averages"/> periods, its phases against input <paramref name="phaseReference"/>,
        /// a tone's band reaching <paramref name="skirtWidth"/> Hz to each side: the tones over
        /// frequency (level, gain against the level the generator plays the tone at or the gain
        /// reference, level against the tone nearest the result's reference frequency, phase), the
        /// FFT spectrum, the spectrum of what is not a tone and its level (TD+N), its ratio to the
        /// tones and theirs to it (signal to noise), the tones taken at their rms or the highest's as
        /// the meter's ratio type sets, and the total, tones' and highest tone's rms level; each crosstalk tone's level
        /// on the channels that do not carry it against the channel that does, over frequency and
        /// at the crosstalk pair a tone crosstalk meter picks, and the phase of the tone a tone
        /// interchannel phase meter picks among <paramref name="toneChoices"/>; the frequency shift
        /// of the tones heard against those expected, up to <paramref name="maxShift"/> (<see cref="ToneFrequencyShift"/>); null for other results.
        /// </summary>
        protected Data MultitoneReadings(ResultKindBase result, OmDataChannelCollection input, OmDataChannelCollectionList held, int index,
            MultitoneSignal signal, int averages, int phaseReference, double skirtWidth, double[] toneChoices, double maxShift)
        {
            MeasurementResultType type = result.ResultType;
            if (signal == null || input.ChannelCount == 0)
                return null;
            var fft = new FftSettings { Length = signal.Length, Window = WindowType.None, Averages = averages };
            if (type == MeasurementResultType.FFTSpectrum)
                return Appended(ComputeSpectrum(result, input, index, fft), held);
            double rate = RateOf(input);
            double[] window = Fft.Window(WindowType.None, fft.Length);
            int channels = input.ChannelCount, bins = fft.Length / 2 + 1;
            ToneDefinition[][] tones = Enumerable.Range(0, channels).Select(ch => ChannelTones(signal, ch)).ToArray();
            int[][] toneBins = tones.Select(t => t.Select(tone => MultitoneSignal.FrequencyToBin(tone.Frequency, rate, fft.Length)).ToArray()).ToArray();
            Complex[][][] frames = Enumerable.Range(0, channels).Select(ch => Frames(input[ch].YValues.ToArray(), fft, window)).ToArray();
            // A tone's rms level and phase from the periods' mean; the other bins' power from the mean of each period's.
            Complex[][] mean = frames.Select(f => Enumerable.Range(0, bins).Select(k => f.Aggregate(Complex.Zero, (a, x) => a + x[k]) * Math.Sqrt(2) / (f.Length * fft.Length)).ToArray()).ToArray();
            double[][] power = frames.Select(f => Enumerable.Range(0, bins).Select(k => f.Average(x => x[k].Magnitude * x[k].Magnitude) * (2 * k == fft.Length ? 1 : 2) / ((double)fft.Length * fft.Length)).ToArray()).ToArray();
            double[][] levels = mean.Select((m, ch) => toneBins[ch].Select(k => m[k].Magnitude).ToArray()).ToArray();
            Func<int, bool[]> notTone = ch => Enumerable.Range(0, bins).Select(k => k > 0 && toneBins[ch].All(b => Math.Abs(k - b) * rate / fft.Length > skirtWidth)).ToArray();
            Func<int, double> tonesRms = ch => Math.Sqrt(levels[ch].Sum(l => l * l));
            Func<int, double> maxTone = ch => levels[ch].DefaultIfEmpty(double.NaN).Max();
            Func<int, double> tdn = ch => { bool[] rest = notTone(ch); return Math.Sqrt(power[ch].Where((p, k) => rest[k]).Sum()); };
            // What a ratio meter holds the tones' level as: their rms, or the highest tone's, as its ratio type sets.
            Func<int, double> signalLevel = ch => result is RatioToneMeterKind ratio && ratio.RatioType.Value == MultitoneLevelRatioType.MaxLevel ? maxTone(ch) : tonesRms(ch);
            // A tone's phase on a channel against the phase reference channel, where both carry it.
            int reference = Math.Max(0, Math.Min(channels - 1, phaseReference));
            Func<int, int, double> phase = (ch, k) => toneBins[ch].Contains(k) && toneBins[reference].Contains(k)
                ? Math.IEEERemainder((mean[ch][k].Phase - mean[reference][k].Phase) * 180 / Math.PI, 360) : double.NaN;
            // A crosstalk tone's level on a channel that does not carry it against the first channel that does.
            Func<int, double, double> crosstalk = (ch, f) =>
            {
                int k = MultitoneSignal.FrequencyToBin(f, rate, fft.Length), driven = Array.FindIndex(toneBins, b => b.Contains(k));
                return driven < 0 || toneBins[ch].Contains(k) ? double.NaN : mean[ch][k].Magnitude / mean[driven][k].Magnitude;
            };
            // The crosstalk tones (on one channel of the signal only) a channel does not carry, in frequency order: the other channel's, one a crosstalk pair.
            double[] oneChannel = MultitoneSignal.OneChannelTones(signal.Tones).SelectMany(t => t).Select(t => t.Frequency).OrderBy(f => f).ToArray();
            Func<int, double[]> crosstalkTones = ch => oneChannel.Where(f => !toneBins[ch].Contains(MultitoneSignal.FrequencyToBin(f, rate, fft.Length))).ToArray();
            Func<double[], int, double> at = (values, i) => i >= 0 && i < values.Length ? values[i] : double.NaN;
            if (type.DisplayType == ResultDisplayType.Meter)
            {
                Func<int, double> reading;
                if (type == MeasurementResultType.TotalRmsLevelMeter)
                    reading = ch => Math.Sqrt(power[ch].Skip(1).Sum());
                else if (type == MeasurementResultType.ToneRmsLevelMeter)
                    reading = tonesRms;
                else if (type == MeasurementResultType.MaximumToneLevelMeter)
                    reading = maxTone;
                else if (type == MeasurementResultType.TdPlusNLevelMeter)
                    reading = tdn;
                else if (type == MeasurementResultType.TdPlusNRatioMeter)
                    reading = ch => tdn(ch) / signalLevel(ch);
                else if (type == MeasurementResultType.SignalToNoiseRatioMeter)
                    reading = ch => signalLevel(ch) / tdn(ch);
                else if (result is ToneCrosstalkMeterKind crosstalkMeter)
                    reading = ch => crosstalk(ch, at(crosstalkTones(ch), crosstalkMeter.ToneIndex.Value));
                else if (type.DataAxis == AxisDataType.FrequencyShift)
                    reading = ch => ToneFrequencyShift(frames[ch], toneBins[ch], maxShift);
                else if (type == MeasurementResultType.ToneInterchannelPhaseMeter && result is ToneMeterKind toneMeter)
                    reading = ch => phase(ch, MultitoneSignal.FrequencyToBin(at(toneChoices, toneMeter.SelectedToneIndex.Value), rate, fft.Length));
                else
                    return null;
                return new OmMeterDataChannelCollection(input.ChannelNames, ReadingUnit(result), Enumerable.Range(0, channels).Select(reading).ToArray(), input.EndTime);
            }
            Func<int, double[]> x = ch => tones[ch].Select(t => t.Frequency).ToArray(), y;
            if (type == MeasurementResultType.TdPlusNSpectrum)
            {
                x = ch => { bool[] rest = notTone(ch); return Enumerable.Range(0, bins).Where(k => rest[k]).Select(k => k * rate / fft.Length).ToArray(); };
                y = ch => { bool[] rest = notTone(ch); return power[ch].Where((p, k) => rest[k]).Select(Math.Sqrt).ToArray(); };
            }
            else if (type == MeasurementResultType.LevelVsFrequency)
                y = ch => levels[ch];
            else if (type == MeasurementResultType.GainVsFrequency)
                y = ch => levels[ch].Select((l, i) => l / PlayedToneLevel(ch, tones[ch][i].Frequency)).ToArray();
            else if (type == MeasurementResultType.RelativeLevelVsFrequency)
                y = ch => levels[ch].Select(l => l / levels[ch].ElementAtOrDefault(RelativeLevelReference(result, x(ch)))).ToArray();
            else if (type == MeasurementResultType.PhaseVsFrequency)
                y = ch => toneBins[ch].Select(k => phase(ch, k)).ToArray();
            else if (type == MeasurementResultType.CrosstalkVsFrequency)
            {
                x = crosstalkTones;
                y = ch => crosstalkTones(ch).Select(f => crosstalk(ch, f)).ToArray();
            }
            else
                return null;
            OmDataArray[] arrays = Enumerable.Range(0, channels).Select(ch => new OmDataArray(x(ch), y(ch))).ToArray();
            return Appended(new OmDataChannelCollection(input.ChannelNames, arrays, AxisUnit(result, true), ReadingUnit(result), input.EndTime, double.NaN, DataType.Measured) { DataIndex = index }, held);
        }

        /// <summary>
        /// How far the frequencies of a channel's tones (on <paramref name="bins"/>) lie above
        /// those expected, as a ratio (the meter shows it in percent), from how far each tone's
        /// phase turns from one period (<paramref name="frames"/>) to the next: a tone heard
        /// r times its frequency, k·r bins, turns k·(r - 1) of a turn a period. Only the tones
        /// that turn less than half a turn at the largest shift the analyzer follows
        /// (<paramref name="maxShift"/>) are read, as no turn is taken for another; r - 1 is the
        /// least-squares slope of their turns over k. NaN for one period (nothing turns) or no
        /// tone low enough.
        /// </summary>
        private static double ToneFrequencyShift(Complex[][] frames, int[] bins, double maxShift)
        {
            int[] read = bins.Where(k => k * maxShift < 0.5).ToArray();
            if (frames.Length < 2 || read.Length == 0)
                return double.NaN;
            double[] turns = read.Select(k => Enumerable.Range(1, frames.Length - 1)
                .Aggregate(Complex.Zero, (a, m) => a + frames[m][k] * Complex.Conjugate(frames[m - 1][k])).Phase / (2 * Math.PI)).ToArray();
            return read.Select((k, i) => k * turns[i]).Sum() / read.Sum(k => (double)k * k);
        }

        /// <summary>The rms level the generator plays the tone at <paramref name="frequency"/> at on output <paramref name="ch"/> (where it plays a multitone on it), else the gain reference.</summary>
        private double PlayedToneLevel(int ch, double frequency)
        {
            GeneratorKind generator = RunGenerator;
            MultitoneSignal played = PlayedMultitone(generator);
            double reference = SetupContext?.References.AnalogOutput.dBrG.Value ?? double.NaN;
            if (AnalyzingFiles || played == null || !generator.On.Value || !DrivesChannel(ch))
                return reference;
            ToneDefinition[] tones = ChannelTones(played, ch, ((MultitoneGeneratorKind)generator).OutputChannelMappings);
            int tone = Array.FindIndex(tones, t => Math.Abs(t.Frequency - frequency) < 1e-6 * frequency);
            return tone < 0 ? double.NaN : ToneLevels(tones, generator.Ampl.LevelOf(ch))[tone];
        }
    }
}
