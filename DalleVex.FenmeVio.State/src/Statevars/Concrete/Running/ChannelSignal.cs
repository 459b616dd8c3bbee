using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using DalleVex.API;
using DalleVex.Processing.Transforms;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// One channel's acquired samples and what the measurement knows of them: the generator's level
    /// and frequency on the channel, the band and weighting it is measured in, the harmonics its
    /// distortion readings take, the level a gain is against, and the channel a ratio, phase or
    /// crosstalk is read against. <see cref="Reading"/> gives the reading of a data axis, in the
    /// axis's base unit (volts, a plain ratio, Hz, degrees); the analysis of the signal (its
    /// fundamental and harmonics, fitted to the samples) is worked out once for all readings.
    /// </summary>
    public sealed class ChannelSignal
    {
        /// <summary>The harmonics a distortion reading takes when none are chosen: H2 to H10.</summary>
        public const int DefaultHighestHarmonic = 10;

        /// <summary>The highest harmonic fitted (and taken out of the noise).</summary>
        public const int MaxHarmonic = 20;

        private ToneFit _fit;
        private Complex[] _spectrum;
        private readonly Dictionary<int, Complex[]> _residues = new Dictionary<int, Complex[]>();

        public ChannelSignal(double[] samples, double sampleRate)
        {
            Samples = samples;
            SampleRate = sampleRate;
        }

        public double[] Samples { get; }

        public double SampleRate { get; }

        /// <summary>The sample rate the input reports (a digital input's, as the signal path sets it); NaN: <see cref="SampleRate"/>.</summary>
        public double InputSampleRate { get; set; } = double.NaN;

        /// <summary>The level (V rms) the measurement's generator plays on the output of this channel; NaN where it plays none.</summary>
        public double GeneratorLevel { get; set; } = double.NaN;

        /// <summary>The frequency the generator plays; NaN where it plays none.</summary>
        public double GeneratorFrequency { get; set; } = double.NaN;

        /// <summary>The level a gain is read against where the generator plays nothing on the channel (the output's gain reference).</summary>
        public double GainReference { get; set; } = double.NaN;

        /// <summary>The lower edge of the band the levels are read in (0: none).</summary>
        public double HighpassFrequency { get; set; }

        /// <summary>The upper edge of the band the levels are read in (NaN: half the sample rate).</summary>
        public double LowpassFrequency { get; set; } = double.NaN;

        /// <summary>The weighting filter the levels are read through (gain 1 at 1 kHz), or null for none.</summary>
        public Func<double, double> Weighting { get; set; }

        /// <summary>Which harmonics (entry 0 is H2) the distortion readings take; null for H2 to H10.</summary>
        public bool[] Harmonics { get; set; }

        /// <summary>The channel a ratio, phase or crosstalk reading is against, or null.</summary>
        public ChannelSignal Reference { get; set; }

        /// <summary>
        /// The same channel acquired a second time, with the generator off (signal to noise) or at
        /// <see cref="SecondLevelRatio"/> (dynamic range); null where the run acquires once (files).
        /// </summary>
        public ChannelSignal Second { get; set; }

        /// <summary>The generator's level of the second reading against the first (0: off).</summary>
        public double SecondLevelRatio { get; set; }

        /// <summary>The level (V rms) of the AC signal a power supply rejection reading plays on the device's supply; NaN for none.</summary>
        public double SupplyLevel { get; set; } = double.NaN;

        /// <summary>The frequency of the supply's AC signal.</summary>
        public double SupplyFrequency { get; set; } = double.NaN;

        /// <summary>The waveform of the supply's AC signal, as the PSR generator types name it.</summary>
        public string SupplyWaveform { get; set; } = nameof(PsrGeneratorType.Sine);

        /// <summary>The supply's AC signal as it plays over as many samples as the channel's, at its rate.</summary>
        private double[] SupplySamples
        {
            get { return MeasurementContextKind.SupplyAc(SupplyWaveform, SupplyLevel, SupplyFrequency, Samples.Length, SampleRate); }
        }

        /// <summary>The IMD standard of the two tones (SMPTE and MOD: sidebands of the high tone; DFD and CCIF: difference products), or null.</summary>
        public IMDType? ImdType { get; set; }

        /// <summary>The orders of the IMD products read (2: d2, 3: d3, ...).</summary>
        public int[] ImdOrders { get; set; } = { 2, 3 };

        /// <summary>The frequencies of a DIM signal's square and sine (f1, f2), or null for a signal of other tones.</summary>
        public double[] DimTones { get; set; }

        /// <summary>The DIM products read, each n the product Un at |f2 - n f1| (U1U9: 1 to 9); null for none known.</summary>
        public int[] DimProducts { get; set; }

        /// <summary>The reading of <paramref name="axis"/>, in its base unit; NaN for a reading the samples cannot give.</summary>
        public double Reading(AxisDataType axis)
        {
            if (Samples.Length == 0)
                return double.NaN;
            switch (axis)
            {
                case AxisDataType.Level:
                    return Level;
                case AxisDataType.RmsLevelAcPlusDc:
                    return Math.Sqrt(Samples.Average(v => v * v));
                case AxisDataType.PeakLevel:
                    return Samples.Max(v => Math.Abs(v));
                case AxisDataType.DcLevel:
                    return Samples.Average();
                case AxisDataType.CrestFactor:
                    return Reading(AxisDataType.PeakLevel) / Reading(AxisDataType.RmsLevelAcPlusDc);
                case AxisDataType.Frequency:
                    return Fit.Frequency;
                case AxisDataType.SampleRate:
                case AxisDataType.InputSampleRate:
                    return double.IsNaN(InputSampleRate) ? SampleRate : InputSampleRate;
                case AxisDataType.Bits:
                    return Bits;
                case AxisDataType.GeneratorLevel:
                    return GeneratorLevel;
                case AxisDataType.Gain:
                    return Level / (double.IsNaN(GeneratorLevel) ? GainReference : GeneratorLevel);
                case AxisDataType.LevelRatio:
                case AxisDataType.RelativeLevel:
                    return Level / (Reference?.Level ?? double.NaN);
                case AxisDataType.ThdNLevel:
                case AxisDataType.TdPlusNLevel:
                    return ThdNLevel;
                case AxisDataType.ThdNRatio:
                case AxisDataType.TdPlusNRatio:
                    return ThdNLevel / RatioReference(false);
                case AxisDataType.SinadRatio:
                    return Level / ThdNLevel;
                case AxisDataType.Enob:
                    return (20 * Math.Log10(Level / ThdNLevel) - 1.76) / 6.02;
                case AxisDataType.ThdLevel:
                case AxisDataType.HarmonicSumLevel:
                    return HarmonicSum;
                case AxisDataType.ThdRatio:
                case AxisDataType.HarmonicSumRatio:
                    return HarmonicSum / RatioReference(true);
                case AxisDataType.DistortionProductLevel:
                    return Fit.Level(SelectedHarmonics.DefaultIfEmpty(2).First());
                case AxisDataType.DistortionProductRatio:
                    return Fit.Level(SelectedHarmonics.DefaultIfEmpty(2).First()) / RatioReference(true);
                case AxisDataType.NoiseLevel:
                    return NoiseLevel;
                case AxisDataType.NoiseRatio:
                    return NoiseLevel / RatioReference(false);
                case AxisDataType.SignalToNoiseRatio:
                    return Level / (Second?.Level ?? NoiseLevel);
                case AxisDataType.DynamicRange:
                    return Second != null ? Level / Second.ThdNLevel : Level / SecondLevelRatio / ThdNLevel;
                case AxisDataType.Psr:
                case AxisDataType.Psrr:
                    // The supply's AC signal against the output's at its frequency: as levels (PSR) or amplitudes (PSRR), the same ratio.
                    return ToneFit.Levels(SupplySamples, SampleRate, new[] { SupplyFrequency })[0] / ToneFit.Levels(Samples, SampleRate, new[] { SupplyFrequency })[0];
                case AxisDataType.PsrPlusN:
                    return SupplyLevel / Level;
                case AxisDataType.PsrrPlusN:
                    double mean = Samples.Average();
                    return SupplySamples.Max(v => Math.Abs(v)) / Samples.Max(v => Math.Abs(v - mean));
                case AxisDataType.AverageJitterLevel:
                    return JitterLevel;
                case AxisDataType.Phase:
                    return Reference == null ? double.NaN : Math.IEEERemainder(Fit.Phase(1) - Reference.Fit.Phase(1), 360);
                case AxisDataType.Crosstalk:
                    return Reference == null ? double.NaN
                        : ToneFit.Levels(Samples, SampleRate, new[] { Reference.Fit.Frequency })[0] / Reference.Fit.Level(1);
                case AxisDataType.BandpassLevel:
                    double centre = double.IsNaN(GeneratorFrequency) ? Fit.Frequency : GeneratorFrequency;
                    return BandRms(Spectrum, centre * Math.Pow(2, -1.0 / 6), centre * Math.Pow(2, 1.0 / 6));
                case AxisDataType.QpeakLevel:
                    return QuasiPeak;
                case AxisDataType.ImdRatio:
                case AxisDataType.SmpteRatio:
                case AxisDataType.ModRatio:
                case AxisDataType.DfdRatio:
                case AxisDataType.CcifRatio:
                case AxisDataType.DimRatio:
                case AxisDataType.TotalDifferenceFrequencyDistortion:
                case AxisDataType.DifferenceFrequencyDistortion:
                case AxisDataType.DifferenceFrequencyDistortionRatio:
                    return ImdRatio;
                default:
                    return double.NaN;
            }
        }

        /// <summary>Whether the bits reading shows the bits set in the data words, rather than those that change.</summary>
        public bool DataBits { get; set; }

        /// <summary>
        /// The bits of the 24-bit words the samples are carried in (<see cref="MeasurementContextKind.Word"/>),
        /// as a mask (bit 0 the least significant): those that change from word to word, or with
        /// <see cref="DataBits"/> those set in any word.
        /// </summary>
        private double Bits
        {
            get
            {
                long first = MeasurementContextKind.Word(Samples[0]), changed = 0, set = 0;
                foreach (double sample in Samples)
                {
                    long word = MeasurementContextKind.Word(sample);
                    changed |= word ^ first;
                    set |= word;
                }
                return (DataBits ? set : changed) & 0xFFFFFF;
            }
        }

        /// <summary>
        /// Whether distortion ratios are against the fundamental (IEEE) or the whole signal (IEC);
        /// null for each ratio's own: harmonics against the fundamental, THD+N and noise against the signal.
        /// </summary>
        public bool? RatioToFundamental { get; set; }

        private double RatioReference(bool toFundamental)
        {
            return (RatioToFundamental ?? toFundamental) ? Fit.Level(1) : Level;
        }

        /// <summary>The rms level in the band and weighting, without DC.</summary>
        public double Level
        {
            get { return BandRms(Spectrum); }
        }

        /// <summary>Everything but the fundamental and DC, in the band and weighting.</summary>
        public double ThdNLevel
        {
            get { return BandRms(ResidueSpectrum(1)); }
        }

        /// <summary>Everything but the fundamental, its harmonics in the band and DC, in the band and weighting.</summary>
        public double NoiseLevel
        {
            get { return BandRms(ResidueSpectrum(MaxHarmonic)); }
        }

        /// <summary>The transform of the samples less the fundamental and the harmonics up to <paramref name="highest"/>, worked out once for all readings.</summary>
        private Complex[] ResidueSpectrum(int highest)
        {
            if (!_residues.TryGetValue(highest, out Complex[] spectrum))
                _residues[highest] = spectrum = Fft.Transform(Fit.Residue(highest));
            return spectrum;
        }

        /// <summary>The rms sum of the chosen harmonics that lie in the band.</summary>
        public double HarmonicSum
        {
            get { return Math.Sqrt(SelectedHarmonics.Sum(h => Math.Pow(Fit.Level(h), 2))); }
        }

        /// <summary>The rms sum of the IMD products against the tones (<see cref="ImdProductRatios"/>).</summary>
        private double ImdRatio
        {
            get
            {
                double[] ratios = ImdProductRatios(out double[] frequencies);
                return ratios == null ? double.NaN : Math.Sqrt(ratios.Sum(r => r * r));
            }
        }

        /// <summary>
        /// The IMD products of the two strongest tones, each against the tones, at
        /// <paramref name="frequencies"/>: for SMPTE and MOD the sidebands of the high tone at the
        /// low tone's multiples (d2: the first, d3: the second, ...) against the high tone; for
        /// DFD and CCIF the difference products (d2: f2-f1, d3: 2f1-f2 and 2f2-f1) against the
        /// sum of the tones; of a DIM signal its DIM products (<see cref="DimProductRatios"/>). Null without two tones.
        /// </summary>
        public double[] ImdProductRatios(out double[] frequencies)
        {
            frequencies = null;
            if (DimTones != null)
                return DimProductRatios(out frequencies);
            double[] tones = ToneFit.TwoTones(Samples, SampleRate);
            if (tones == null)
                return null;
            double f1 = tones[0], f2 = tones[1];
            bool sidebands = ImdType == IMDType.SMPTE || ImdType == IMDType.MOD;
            frequencies = (sidebands
                ? ImdOrders.SelectMany(d => new[] { f2 - (d - 1) * f1, f2 + (d - 1) * f1 })
                : ImdOrders.SelectMany(d => d == 2 ? new[] { f2 - f1 } : d == 3 ? new[] { 2 * f1 - f2, 2 * f2 - f1 } : new double[0]))
                .Where(f => f > 0 && f < SampleRate / 2).ToArray();
            double[] levels = ToneFit.Levels(Samples, SampleRate, new[] { f1, f2 }.Concat(frequencies).ToArray());
            double reference = sidebands ? levels[1] : levels[0] + levels[1];
            return levels.Skip(2).Select(l => l / reference).ToArray();
        }

        /// <summary>
        /// The DIM products (<see cref="DimProducts"/>) of the square at f1 and the sine at f2
        /// (<see cref="DimTones"/>), each against the sine, at <paramref name="frequencies"/>: fitted
        /// together with the sine and the square's odd harmonics below half the sample rate. Null
        /// where no products are known.
        /// </summary>
        private double[] DimProductRatios(out double[] frequencies)
        {
            double f1 = DimTones[0], f2 = DimTones[1];
            frequencies = DimProducts?.Select(n => Math.Abs(f2 - n * f1)).Where(f => f > 0 && f < SampleRate / 2).ToArray();
            if (frequencies == null)
                return null;
            double[] square = Enumerable.Range(0, (int)Math.Ceiling(SampleRate / 4 / f1)).Select(k => (2 * k + 1) * f1).Where(f => f < SampleRate / 2).ToArray();
            double[] levels = ToneFit.Levels(Samples, SampleRate, new[] { f2 }.Concat(square).Concat(frequencies).ToArray());
            return levels.Skip(1 + square.Length).Select(l => l / levels[0]).ToArray();
        }

        /// <summary>
        /// The rms time error (s) of the fundamental, its jitter: the phase of the signal without
        /// its harmonics in analytic form (its bins above DC doubled, transformed back), less the
        /// straight line fitted to it, over the fundamental's angular frequency; the first and last
        /// eighth of the samples, where the transform's wrap-round bends the phase, are left out.
        /// Jitter slower than the fundamental reads whole.
        /// </summary>
        private double JitterLevel
        {
            get
            {
                int n = Samples.Length;
                if (Fit.Frequency <= 0)
                    return double.NaN;
                double[] all = Fit.Residue(MaxHarmonic), others = Fit.Residue(1);
                Complex[] spectrum = Fft.Transform(Enumerable.Range(0, n).Select(i => Samples[i] - others[i] + all[i]));
                Complex[] analytic = Fft.Inverse(spectrum.Select((c, k) => k > 0 && 2 * k < n ? 2 * c : Complex.Zero).ToArray());
                var phase = new double[n];
                for (int i = 1; i < n; i++)
                    phase[i] = phase[i - 1] + Math.IEEERemainder(analytic[i].Phase - analytic[i - 1].Phase, 2 * Math.PI);
                int from = n / 8, count = n - 2 * from;
                double meanIndex = from + (count - 1) / 2.0, meanPhase = phase.Skip(from).Take(count).Average();
                double slope = Enumerable.Range(from, count).Sum(i => (i - meanIndex) * (phase[i] - meanPhase))
                    / Enumerable.Range(from, count).Sum(i => (i - meanIndex) * (i - meanIndex));
                double power = Enumerable.Range(from, count).Average(i => Math.Pow(phase[i] - meanPhase - slope * (i - meanIndex), 2));
                return Math.Sqrt(power) / (2 * Math.PI * Fit.Frequency);
            }
        }

        /// <summary>The samples in the band (DC left out), through the weighting.</summary>
        public double[] BandSamples
        {
            get
            {
                int n = Samples.Length;
                Complex[] spectrum = Spectrum.Select((c, k) =>
                {
                    double f = Math.Min(k, n - k) * SampleRate / n;
                    return k == 0 || f < HighpassFrequency || f > UpperBandEdge ? Complex.Zero : c * (Weighting?.Invoke(f) ?? 1);
                }).ToArray();
                return Fft.Transform(spectrum.Select(Complex.Conjugate).ToArray()).Select(c => c.Real / n).ToArray();
            }
        }

        /// <summary>
        /// The quasi-peak level: the rectified signal in the band charges a detector in 1 ms and
        /// lets it fall in 650 ms; its highest value, as the rms of a sine of that peak.
        /// </summary>
        private double QuasiPeak
        {
            get
            {
                double[] band = BandSamples;
                double charge = 1 - Math.Exp(-1 / (0.001 * SampleRate)), release = Math.Exp(-1 / (0.65 * SampleRate));
                double detector = 0, highest = 0;
                foreach (double v in band)
                {
                    detector = Math.Abs(v) > detector ? detector + (Math.Abs(v) - detector) * charge : detector * release;
                    highest = Math.Max(highest, detector);
                }
                return highest / Math.Sqrt(2);
            }
        }

        /// <summary>The harmonic numbers the distortion readings take, those in the band.</summary>
        private IEnumerable<int> SelectedHarmonics
        {
            get
            {
                return HarmonicsIn(Harmonics, Fit.Frequency, UpperBandEdge);
            }
        }

        /// <summary>The harmonic numbers of <paramref name="harmonics"/> (entry 0 is H2; null for H2 to H10) of a fundamental at <paramref name="fundamental"/> that lie up to <paramref name="upperEdge"/>.</summary>
        internal static IEnumerable<int> HarmonicsIn(bool[] harmonics, double fundamental, double upperEdge)
        {
            return Enumerable.Range(2, MaxHarmonic - 1)
                .Where(h => harmonics == null ? h <= DefaultHighestHarmonic : h - 2 < harmonics.Length && harmonics[h - 2])
                .Where(h => h * fundamental <= upperEdge);
        }

        private double UpperBandEdge
        {
            get { return double.IsNaN(LowpassFrequency) ? SampleRate / 2 : Math.Min(LowpassFrequency, SampleRate / 2); }
        }

        private Complex[] Spectrum
        {
            get { return _spectrum ?? (_spectrum = Fft.Transform(Samples)); }
        }

        private ToneFit Fit
        {
            get { return _fit ?? (_fit = new ToneFit(Samples, SampleRate, UpperBandEdge)); }
        }

        /// <summary>
        /// The rms of the signal whose transform is <paramref name="spectrum"/>, of its bins in the
        /// band (DC left out), each through the weighting.
        /// </summary>
        private double BandRms(Complex[] spectrum)
        {
            return BandRms(spectrum, HighpassFrequency, UpperBandEdge);
        }

        /// <summary>The rms of the bins from <paramref name="lower"/> to <paramref name="upper"/> through the weighting.</summary>
        private double BandRms(Complex[] spectrum, double lower, double upper)
        {
            int n = spectrum.Length;
            double sum = 0;
            for (int k = 1; k <= n / 2; k++)
            {
                double f = k * SampleRate / n;
                if (f < lower || f > upper)
                    continue;
                double gain = Weighting?.Invoke(f) ?? 1;
                double power = spectrum[k].Magnitude * spectrum[k].Magnitude * gain * gain;
                sum += 2 * k == n ? power : 2 * power;
            }
            return Math.Sqrt(sum) / n;
        }

        /// <summary>
        /// The fundamental of a signal and its harmonics, fitted to the samples by least squares:
        /// the frequency found from the strongest bin of the Hann-windowed spectrum, refined by
        /// fitting the sine and its change with frequency until it settles; then DC, the fundamental
        /// and the harmonics up to the band's edge together.
        /// </summary>
        private sealed class ToneFit
        {
            private readonly double[] _samples;
            private readonly double[] _time;
            private readonly double[] _cos = new double[MaxHarmonic + 1];
            private readonly double[] _sin = new double[MaxHarmonic + 1];
            private readonly int _harmonics;

            public ToneFit(double[] samples, double sampleRate, double upperEdge)
            {
                _samples = samples;
                int n = samples.Length;
                _time = Time(n, sampleRate);
                Frequency = StrongestFrequency(samples, sampleRate);
                if (Frequency <= 0)
                    return;
                Frequency = Refined(samples, sampleRate, new[] { Frequency })[0];
                _harmonics = Math.Max(1, Math.Min(MaxHarmonic, (int)(Math.Min(upperEdge, sampleRate / 2) / Frequency)));
                var columns = new List<double[]> { Ones(n) };
                for (int h = 1; h <= _harmonics; h++)
                {
                    double w = 2 * Math.PI * Frequency * h;
                    columns.Add(Column(t => Math.Cos(w * t)));
                    columns.Add(Column(t => Math.Sin(w * t)));
                }
                double[] c = Solve(columns.ToArray(), samples);
                for (int h = 1; h <= _harmonics; h++)
                {
                    _cos[h] = c[2 * h - 1];
                    _sin[h] = c[2 * h];
                }
            }

            /// <summary>The fundamental's frequency; 0 for a signal without one.</summary>
            public double Frequency { get; }

            /// <summary>The rms level of harmonic <paramref name="h"/> (1: the fundamental); 0 beyond the band.</summary>
            public double Level(int h)
            {
                return h <= _harmonics ? Math.Sqrt((_cos[h] * _cos[h] + _sin[h] * _sin[h]) / 2) : 0;
            }

            /// <summary>The phase of harmonic <paramref name="h"/> at the middle sample, in degrees of a cosine.</summary>
            public double Phase(int h)
            {
                return Math.Atan2(-_sin[h], _cos[h]) * 180 / Math.PI;
            }

            /// <summary>The samples less the fundamental and the harmonics up to <paramref name="highest"/> (DC stays; the readings leave it out).</summary>
            public double[] Residue(int highest)
            {
                return Enumerable.Range(0, _samples.Length).Select(i =>
                {
                    double v = _samples[i];
                    for (int h = 1; h <= Math.Min(highest, _harmonics); h++)
                    {
                        double wt = 2 * Math.PI * Frequency * h * _time[i];
                        v -= _cos[h] * Math.Cos(wt) + _sin[h] * Math.Sin(wt);
                    }
                    return v;
                }).ToArray();
            }

            /// <summary>The rms levels of tones at the given frequencies, fitted together (with DC) to the samples.</summary>
            public static double[] Levels(double[] samples, double sampleRate, double[] frequencies)
            {
                int n = samples.Length;
                double[] time = Time(n, sampleRate);
                var columns = new List<double[]> { Ones(n) };
                foreach (double f in frequencies)
                {
                    columns.Add(time.Select(t => Math.Cos(2 * Math.PI * f * t)).ToArray());
                    columns.Add(time.Select(t => Math.Sin(2 * Math.PI * f * t)).ToArray());
                }
                double[] c = Solve(columns.ToArray(), samples);
                return frequencies.Select((f, i) => Math.Sqrt((c[2 * i + 1] * c[2 * i + 1] + c[2 * i + 2] * c[2 * i + 2]) / 2)).ToArray();
            }

            /// <summary>
            /// The frequencies of tones near <paramref name="frequencies"/> that fit the samples best:
            /// each tone fitted as a sine together with its change with frequency, all tones (and DC)
            /// at once, each moved by its change until they settle; they stay where a change would
            /// move a tone by more than a bin.
            /// </summary>
            private static double[] Refined(double[] samples, double sampleRate, double[] frequencies)
            {
                int n = samples.Length, m = frequencies.Length;
                double[] time = Time(n, sampleRate), f = (double[])frequencies.Clone();
                for (int i = 0; i < 20; i++)
                {
                    double[] w = f.Select(v => 2 * Math.PI * v).ToArray();
                    double[][] tones = w.SelectMany(v => new[] { time.Select(t => Math.Cos(v * t)).ToArray(), time.Select(t => Math.Sin(v * t)).ToArray() }).ToArray();
                    double[] ab = Solve(new[] { Ones(n) }.Concat(tones).ToArray(), samples);
                    double[][] slopes = w.Select((v, k) => time.Select(t => t * (-ab[2 * k + 1] * Math.Sin(v * t) + ab[2 * k + 2] * Math.Cos(v * t))).ToArray()).ToArray();
                    double[] step = Solve(new[] { Ones(n) }.Concat(tones).Concat(slopes).ToArray(), samples);
                    double[] change = Enumerable.Range(0, m).Select(k => step[1 + 2 * m + k] / (2 * Math.PI)).ToArray();
                    if (change.Any(c => double.IsNaN(c) || Math.Abs(c) > sampleRate / n))
                        break;
                    for (int k = 0; k < m; k++)
                        f[k] += change[k];
                    if (Enumerable.Range(0, m).All(k => Math.Abs(change[k]) < f[k] * 1e-12))
                        break;
                }
                return f;
            }

            /// <summary>
            /// The frequencies of the two strongest tones, lower first: peaks of the Hann-windowed
            /// spectrum at least 3 bins apart, the second above -80 dB of the first, fitted together
            /// to the samples (<see cref="Refined"/>) so that close tones read apart; null for fewer.
            /// </summary>
            public static double[] TwoTones(double[] samples, double sampleRate)
            {
                int n = samples.Length;
                if (n < 16)
                    return null;
                double[] magnitude = HannMagnitude(samples);
                int[] peaks = Enumerable.Range(2, n / 2 - 3).Where(k => magnitude[k] >= magnitude[k - 1] && magnitude[k] > magnitude[k + 1])
                    .OrderByDescending(k => magnitude[k]).ToArray();
                if (peaks.Length < 2 || magnitude[peaks[0]] <= 1e-12 * n)
                    return null;
                int second = peaks.Skip(1).FirstOrDefault(k => Math.Abs(k - peaks[0]) >= 3 && magnitude[k] > 1e-4 * magnitude[peaks[0]]);
                if (second == 0)
                    return null;
                return Refined(samples, sampleRate, new[] { peaks[0], second }.OrderBy(k => k).Select(k => Interpolated(magnitude, k) * sampleRate / n).ToArray());
            }

            /// <summary>The magnitudes of the Hann-windowed spectrum up to half the sample rate.</summary>
            private static double[] HannMagnitude(double[] samples)
            {
                int n = samples.Length;
                return Fft.Transform(samples.Select((v, i) => v * (1 - Math.Cos(2 * Math.PI * i / n)) / 2)).Take(n / 2).Select(c => c.Magnitude).ToArray();
            }

            /// <summary>The bin of a Hann-windowed peak between bins, after the window's shape.</summary>
            private static double Interpolated(double[] magnitude, int k)
            {
                bool above = magnitude[k + 1] > magnitude[k - 1];
                double ratio = (above ? magnitude[k + 1] : magnitude[k - 1]) / magnitude[k];
                double offset = (2 * ratio - 1) / (ratio + 1);
                return k + (above ? offset : -offset);
            }

            private double[] Column(Func<double, double> f)
            {
                return _time.Select(f).ToArray();
            }

            /// <summary>The times of <paramref name="n"/> samples from the middle sample, which the fits' phases are at.</summary>
            private static double[] Time(int n, double sampleRate)
            {
                return Enumerable.Range(0, n).Select(i => (i - n / 2) / sampleRate).ToArray();
            }

            private static double[] Ones(int n)
            {
                return Enumerable.Repeat(1.0, n).ToArray();
            }

            /// <summary>The frequency of the strongest bin above DC of the Hann-windowed spectrum, between bins after the window's shape; 0 for silence.</summary>
            private static double StrongestFrequency(double[] samples, double sampleRate)
            {
                int n = samples.Length;
                if (n < 8)
                    return 0;
                double[] magnitude = HannMagnitude(samples);
                int k = Enumerable.Range(2, n / 2 - 3).OrderByDescending(i => magnitude[i]).First();
                return magnitude[k] <= 1e-12 * n ? 0 : Interpolated(magnitude, k) * sampleRate / n;
            }

            /// <summary>The least-squares coefficients of the columns that best make up <paramref name="y"/> (the normal equations, solved by elimination).</summary>
            private static double[] Solve(double[][] columns, double[] y)
            {
                int m = columns.Length;
                var a = new double[m, m + 1];
                for (int i = 0; i < m; i++)
                {
                    for (int j = i; j < m; j++)
                    {
                        double sum = 0;
                        for (int n = 0; n < y.Length; n++)
                            sum += columns[i][n] * columns[j][n];
                        a[i, j] = a[j, i] = sum;
                    }
                    double right = 0;
                    for (int n = 0; n < y.Length; n++)
                        right += columns[i][n] * y[n];
                    a[i, m] = right;
                }
                for (int col = 0; col < m; col++)
                {
                    int pivot = Enumerable.Range(col, m - col).OrderByDescending(r => Math.Abs(a[r, col])).First();
                    for (int j = 0; j <= m; j++)
                    {
                        double t = a[col, j];
                        a[col, j] = a[pivot, j];
                        a[pivot, j] = t;
                    }
                    for (int r = 0; r < m; r++)
                    {
                        if (r == col || a[col, col] == 0)
                            continue;
                        double factor = a[r, col] / a[col, col];
                        for (int j = col; j <= m; j++)
                            a[r, j] -= factor * a[col, j];
                    }
                }
                return Enumerable.Range(0, m).Select(i => a[i, i] == 0 ? 0 : a[i, m] / a[i, i]).ToArray();
            }
        }
    }
}
