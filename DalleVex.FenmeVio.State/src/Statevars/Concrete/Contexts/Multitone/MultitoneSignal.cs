using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.UserModelServices;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// A multitone signal: the tones of each of its two channels (frequency, amplitude, phase), the
    /// sample rate and the FFT length it is analysed with. Every tone sits on an FFT bin of that
    /// rate and length, so one FFT of <see cref="Length"/> samples holds each tone in one bin. A
    /// signal does not change: the Change methods return a new one.
    /// </summary>
    [Serializable]
    public partial class MultitoneSignal
    {
        /// <summary>The built-in signals (Multitone_32 to Multitone_18) that come before the signal files.</summary>
        public const int KnownSignalCount = (int)API.MultitoneSignalType.Multitone_18 + 1;

        /// <summary>The number of channels a signal has tones for.</summary>
        public const int ChannelCount = 2;

        /// <summary>The FFT lengths a signal can be placed for: the powers of two from 2^7 to 2^20.</summary>
        public static readonly IReadOnlyList<int> goodFFTLengths = Enumerable.Range(7, 14).Select(p => 1 << p).ToArray();

        private double[] _crestFactors;

        public MultitoneSignal(double sampleRate, int length, ToneDefinition[][] tones, int numCrosstalkTones = 0, SweepStepType stepType = SweepStepType.UserDefined)
        {
            StepType = stepType;
            SampleRate = ValidateSampleRate(sampleRate);
            if (length <= 0)
                throw new ArgumentOutOfRangeException(nameof(length), length, "The length must be positive.");
            Length = length;
            Tones = tones ?? throw new ArgumentNullException(nameof(tones));
            NumCrosstalkTones = numCrosstalkTones;
        }

        public double SampleRate { get; }

        /// <summary>How the tones are spaced (UserDefined for tones set one by one).</summary>
        public SweepStepType StepType { get; }

        /// <summary>The FFT length the tones are placed for (the signal repeats after it).</summary>
        public int Length { get; }

        /// <summary>The tones of each channel.</summary>
        public ToneDefinition[][] Tones { get; }

        /// <summary>How many tones are crosstalk tones (present on one channel only).</summary>
        public int NumCrosstalkTones { get; }

        /// <summary>The crest factor (peak over rms) of each channel over one period of <see cref="Length"/> samples; NaN where it cannot be computed.</summary>
        public double[] CrestFactors
        {
            get { return _crestFactors ?? (_crestFactors = Tones.Select(ComputeCrestFactor).ToArray()); }
        }

        public double CrestFactorA
        {
            get { return CrestFactors.Length > 0 ? CrestFactors[0] : double.NaN; }
        }

        public double CrestFactorB
        {
            get { return CrestFactors.Length > 1 ? CrestFactors[1] : double.NaN; }
        }

        /// <summary>The FFT bin of each tone of channel <paramref name="ch"/>.</summary>
        public int[] GetToneBins(int ch)
        {
            return Tones[ch].Select(t => FrequencyToBin(t.Frequency, SampleRate, Length)).ToArray();
        }

        /// <summary>The bin nearest <paramref name="frequency"/> for a rate and FFT length.</summary>
        public static int FrequencyToBin(double frequency, double sampleRate, int length)
        {
            return (int)Math.Round(frequency * length / sampleRate, MidpointRounding.AwayFromZero);
        }

        /// <summary>The frequency of the FFT bin nearest <paramref name="frequency"/>.</summary>
        public static double SnapToBin(double frequency, double sampleRate, int length)
        {
            return FrequencyToBin(frequency, sampleRate, length) * sampleRate / length;
        }

        /// <summary>Checks an FFT length chosen for a signal: one of <see cref="goodFFTLengths"/>; returns it.</summary>
        public static int ValidateLength(int length)
        {
            if (!goodFFTLengths.Contains(length))
                throw new ArgumentOutOfRangeException(nameof(length), length, "The length must be a power of two from 128 to 1048576.");
            return length;
        }

        /// <summary>Checks a sample rate: positive and finite; returns it.</summary>
        public static double ValidateSampleRate(double sampleRate)
        {
            if (!(sampleRate > 0) || double.IsInfinity(sampleRate))
                throw new ArgumentOutOfRangeException(nameof(sampleRate), sampleRate, "The sample rate must be positive.");
            return sampleRate;
        }

        /// <summary>The tones of both channels, the same on each, from their frequencies, amplitudes and phases.</summary>
        public static ToneDefinition[][] CreateTones(double[] freq, double[] ampl, double[] phase)
        {
            return new[] { MakeTones(freq, ampl, phase), MakeTones(freq, ampl, phase) };
        }

        /// <summary>The tones of channel A and channel B, each from its own frequencies, amplitudes and phases.</summary>
        public static ToneDefinition[][] CreateTones(double[] freqA, double[] freqB, double[] amplA, double[] amplB, double[] phaseA, double[] phaseB)
        {
            return new[] { MakeTones(freqA, amplA, phaseA), MakeTones(freqB, amplB, phaseB) };
        }

        private static ToneDefinition[] MakeTones(double[] freq, double[] ampl, double[] phase)
        {
            if (ampl.Length != freq.Length || phase.Length != freq.Length)
                throw new ArgumentException("Each tone needs a frequency, an amplitude and a phase.");
            return freq.Select((f, i) => new ToneDefinition { Frequency = f, Amplitude = ampl[i], Phase = phase[i] }).ToArray();
        }

        /// <summary>This signal with other tones, each moved onto its FFT bin; tones that land on a bin taken already, on DC or above Nyquist are dropped.</summary>
        public MultitoneSignal ChangeTones(ToneDefinition[][] tones)
        {
            return new MultitoneSignal(SampleRate, Length, SnapTones(tones, SampleRate, Length), NumCrosstalkTones, SweepStepType.UserDefined);
        }

        /// <summary>This signal without its crosstalk tones: each channel keeps the tones whose frequency the other channel has too.</summary>
        public MultitoneSignal RemoveCrosstalk()
        {
            if (NumCrosstalkTones == 0 || Tones.Length < 2)
                return this;
            ToneDefinition[][] kept = Tones.Select((ch, i) =>
            {
                var other = new HashSet<double>(Tones[1 - Math.Min(i, 1)].Select(t => t.Frequency));
                return ch.Where(t => other.Contains(t.Frequency)).ToArray();
            }).ToArray();
            return new MultitoneSignal(SampleRate, Length, kept, 0, StepType);
        }

        /// <summary>This signal at another sample rate, its tones moved onto the new bins; <paramref name="warning"/> says when a tone moved or was dropped (else null).</summary>
        public MultitoneSignal ChangeSampleRate(double sampleRate, out string warning)
        {
            return Rebuild(sampleRate, Length, out warning);
        }

        /// <summary>This signal with another FFT length, its tones moved onto the new bins; <paramref name="warning"/> as for <see cref="ChangeSampleRate"/>.</summary>
        public MultitoneSignal ChangeLength(int length, out string warning)
        {
            return Rebuild(SampleRate, ValidateLength(length), out warning);
        }

        private MultitoneSignal Rebuild(double sampleRate, int length, out string warning)
        {
            ToneDefinition[][] snapped = SnapTones(Tones, sampleRate, length);
            bool moved = snapped.Where((ch, i) => ch.Length != Tones[i].Length || ch.Where((t, j) => t.Frequency != Tones[i][j].Frequency).Any()).Any();
            warning = moved ? "Tone frequencies were moved to the FFT bins of the new sample rate and length." : null;
            return new MultitoneSignal(sampleRate, length, snapped, NumCrosstalkTones, StepType);
        }

        private static ToneDefinition[][] SnapTones(ToneDefinition[][] tones, double sampleRate, int length)
        {
            return tones.Select(channel =>
            {
                var used = new System.Collections.Generic.HashSet<int>();
                return channel.Select(t => new { Tone = t, Bin = FrequencyToBin(t.Frequency, sampleRate, length) })
                    .Where(x => x.Bin > 0 && x.Bin < length / 2 && used.Add(x.Bin))
                    .Select(x => new ToneDefinition { Frequency = x.Bin * sampleRate / length, Amplitude = x.Tone.Amplitude, Phase = x.Tone.Phase })
                    .ToArray();
            }).ToArray();
        }

        /// <summary>Peak over rms of one channel's sum of tones over <see cref="Length"/> samples (phase in degrees).</summary>
        private double ComputeCrestFactor(ToneDefinition[] tones)
        {
            if (tones.Length == 0 || tones.Any(t => double.IsNaN(t.Amplitude) || double.IsNaN(t.Phase)))
                return double.NaN;
            double peak = 0, sumSquares = 0;
            for (int n = 0; n < Length; n++)
            {
                double x = 0;
                foreach (ToneDefinition t in tones)
                    x += t.Amplitude * Math.Sqrt(2) * Math.Cos(2 * Math.PI * t.Frequency * n / SampleRate + t.Phase * Math.PI / 180);
                peak = Math.Max(peak, Math.Abs(x));
                sumSquares += x * x;
            }
            double rms = Math.Sqrt(sumSquares / Length);
            return rms > 0 ? peak / rms : double.NaN;
        }
    }
}
