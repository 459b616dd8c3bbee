using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Processing.Measurements.Chirp;
using DalleVex.Processing.Transforms;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Running a chirp (continuous sweep) measurement: the generator plays its chirp on each
    /// enabled output and one chirp's length is acquired; each input's response is its transform
    /// against the chirp's (bins of the chirp's range where the stimulus has energy, at most one
    /// every 1/48 octave), its delay (the impulse response's peak) made up for unless set
    /// otherwise: level, gain (against the level played through the generator's EQ), level
    /// relative to 1 kHz, phase, group delay and the impulse response. A loudspeaker measurement's impedance of each driver is the sense resistance
    /// times its drive voltage against the voltage across the resistance, less one; its
    /// Thiele-Small parameters are fitted to it.
    /// </summary>
    public abstract partial class MeasurementContextKind
    {
        /// <summary>The fewest bins a chirp response keeps in an octave.</summary>
        private const int ChirpPointsPerOctave = 48;

        /// <summary>The last acquisition worked out, and its response and impedances: the results of one run read them.</summary>
        private Tuple<OmDataChannelCollection, ChirpResponse> _chirpResponse;

        private Tuple<OmDataChannelCollection, List<Tuple<string, double[], Complex[]>>> _impedances;

        private Tuple<OmDataChannelCollection, double[][][]> _harmonics;

        private Tuple<OmDataChannelCollection, ChirpResidual[]> _residuals;

        /// <summary>The settings of a chirp measurement; null for a measurement that plays no chirp.</summary>
        private ChirpBaseSettingsKind RunChirp
        {
            get { return RunSettings as ChirpBaseSettingsKind; }
        }

        /// <summary>The samples of one chirp at the generator's rate.</summary>
        private static int ChirpLength(ChirpBaseSettingsKind chirp)
        {
            return Math.Max(1, (int)Math.Round(chirp.EffectiveDuration * chirp.Generator.SampleRate.Value));
        }

        /// <summary>The response of each input to the chirp, as the results of a chirp measurement read it.</summary>
        private sealed class ChirpResponse
        {
            /// <summary>The bins kept, in Hz.</summary>
            public double[] Frequencies;

            /// <summary>For each input, its transform against the chirp's of peak 1 at the bins kept, its delay made up for.</summary>
            public Complex[][] Responses;

            /// <summary>For each input, its impulse response (delay made up for) and its delay in seconds.</summary>
            public double[][] ImpulseResponses;

            public double[] Delays;

            /// <summary>For each input, where in its impulse response the linear response's peak lies (0 with its delay made up for).</summary>
            public int[] Peaks;

            public double SampleRate;

            /// <summary>The transforms of the chirp of peak 1 and of each input, over one chirp's length.</summary>
            public Complex[] Stimulus;

            public Complex[][] Heard;
        }

        /// <summary>The transforms of an acquisition's inputs over one chirp's length.</summary>
        private static Complex[][] Transforms(OmDataChannelCollection input, int length)
        {
            return Enumerable.Range(0, input.ChannelCount).Select(ch => Fft.Transform(input[ch].YValues.Take(length).Concat(Enumerable.Repeat(0.0, Math.Max(0, length - input[ch].Length))))).ToArray();
        }

        /// <summary>
        /// Whether each bin up to half the rate has energy in <paramref name="stimulus"/> (within 60 dB
        /// of its strongest bin in the chirp's range), and lies in the chirp's range unless
        /// <paramref name="beyondRange"/>.
        /// </summary>
        private static bool[] ChirpBand(ChirpBaseSettingsKind chirp, Complex[] stimulus, double rate, bool beyondRange = false)
        {
            int n = stimulus.Length;
            double from = Math.Min(chirp.Generator.StartFreqClipped.Value, chirp.Generator.StopFreqClipped.Value);
            double to = Math.Max(chirp.Generator.StartFreqClipped.Value, chirp.Generator.StopFreqClipped.Value);
            bool[] band = Enumerable.Range(0, n / 2 + 1).Select(k => k > 0 && k * rate / n >= from && k * rate / n <= to).ToArray();
            double strongest = Enumerable.Range(0, band.Length).Where(k => band[k]).Select(k => stimulus[k].Magnitude).DefaultIfEmpty(0).Max();
            return band.Select((inRange, k) => (inRange || beyondRange && k > 0) && stimulus[k].Magnitude >= strongest * 1e-3 && strongest > 0).ToArray();
        }

        /// <summary>The bins of <see cref="ChirpBand"/>, at most one every 1/48 octave.</summary>
        private static int[] ChirpBins(bool[] band)
        {
            var bins = new List<int>();
            for (int k = 1; k < band.Length; k++)
            {
                if (band[k] && (bins.Count == 0 || k >= bins[bins.Count - 1] * Math.Pow(2, 1.0 / ChirpPointsPerOctave)))
                    bins.Add(k);
            }
            return bins.ToArray();
        }

        /// <summary>
        /// Each input against the chirp: the ratio of their transforms where the chirp has energy
        /// (beyond its range too, so that the impulse response does not ring at the range's edges;
        /// the results read the bins of its range), its impulse response, and the delay at the
        /// impulse response's peak, made up for when the acquisition is set to. The input's DC is
        /// no response to the chirp (an offset): the response there is its lowest bin's, its delay
        /// taken out, so that the impulse response holds no offset that the harmonics' windows cut
        /// into a dip about DC (which read as THD+N in the chirp's lowest octaves).
        /// </summary>
        private ChirpResponse Respond(ChirpBaseSettingsKind chirp, OmDataChannelCollection input)
        {
            if (_chirpResponse?.Item1 == input)
                return _chirpResponse.Item2;
            double rate = RateOf(input);
            double[] played = RunStimulus;
            int n = played.Length;
            Complex[] stimulus = Fft.Transform(played);
            bool[] band = ChirpBand(chirp, stimulus, rate, true);
            int[] bins = ChirpBins(ChirpBand(chirp, stimulus, rate));
            Complex[][] heard = Transforms(input, n);
            var response = new ChirpResponse { Frequencies = bins.Select(k => k * rate / n).ToArray(), SampleRate = rate, Stimulus = stimulus, Heard = heard };
            response.Responses = new Complex[heard.Length][];
            response.ImpulseResponses = new double[heard.Length][];
            response.Delays = new double[heard.Length];
            response.Peaks = new int[heard.Length];
            for (int ch = 0; ch < heard.Length; ch++)
            {
                Complex[] h = Enumerable.Range(0, n).Select(k => band[Math.Min(k, n - k)] ? heard[ch][k] / stimulus[k] : Complex.Zero).ToArray();
                double[] impulse = Fft.Inverse(h).Select(v => v.Real).ToArray();
                int lag = PeakLag(impulse), delay = (lag + n) % n;
                h[0] = n > 1 ? (h[1] * Complex.FromPolarCoordinates(1, 2 * Math.PI * delay / n)).Real : 0;
                impulse = impulse.Select(v => v + h[0].Real / n).ToArray();
                response.Delays[ch] = lag / rate;
                if (chirp.Acquisition.UseAutoDelayCompensation.Value)
                {
                    h = h.Select((v, k) => v * Complex.FromPolarCoordinates(1, 2 * Math.PI * ((long)k * delay % n) / n)).ToArray();
                    impulse = Enumerable.Range(0, n).Select(i => impulse[(i + delay) % n]).ToArray();
                }
                else
                    response.Peaks[ch] = delay;
                response.Responses[ch] = bins.Select(k => h[k]).ToArray();
                response.ImpulseResponses[ch] = impulse;
            }
            _chirpResponse = Tuple.Create(input, response);
            return response;
        }

        /// <summary>
        /// A chirp measurement's XY result on each input (each driver for impedance); null for a
        /// result it does not read or a measurement that plays no chirp.
        /// </summary>
        private OmDataChannelCollection ComputeChirp(ResultKindBase result, OmDataChannelCollection input, int index)
        {
            MeasurementResultType type = result.ResultType;
            ChirpBaseSettingsKind chirp = RunChirp;
            if (chirp == null || type.DisplayType != ResultDisplayType.Xy || input.ChannelCount == 0)
                return null;
            if (type.Equals(MeasurementResultType.LevelAndDistortion))
                return ChirpLevelAndDistortion(result, chirp, input, index);
            switch (type.DataAxis)
            {
                case AxisDataType.ImpedanceMagnitude:
                case AxisDataType.ImpedancePhase:
                case AxisDataType.ImpedanceReal:
                case AxisDataType.ImpedanceImaginary:
                    List<Tuple<string, double[], Complex[]>> drivers = Impedances(chirp, input);
                    Func<Complex, double> part = type.DataAxis == AxisDataType.ImpedanceMagnitude ? z => z.Magnitude
                        : type.DataAxis == AxisDataType.ImpedancePhase ? z => z.Phase * 180 / Math.PI
                        : type.DataAxis == AxisDataType.ImpedanceReal ? (Func<Complex, double>)(z => z.Real) : z => z.Imaginary;
                    return new OmDataChannelCollection(drivers.Select(d => d.Item1).ToArray(), drivers.Select(d => new OmDataArray(d.Item2, d.Item3.Select(part).ToArray())).ToArray(),
                        AxisUnit(result, true), AxisUnit(result, false), input.EndTime, double.NaN, DataType.Measured) { DataIndex = index };
                case AxisDataType.ThdLevel:
                case AxisDataType.ThdRatio:
                case AxisDataType.DistortionProductLevel:
                case AxisDataType.DistortionProductRatio:
                case AxisDataType.HOHD:
                    return ChirpDistortion(result, chirp, input, index);
                case AxisDataType.ThdNLevel:
                case AxisDataType.ThdNRatio:
                    return chirp.MeasureThdn.Value ? ChirpThdN(result, chirp, input, index) : null;
                case AxisDataType.Crosstalk:
                    return ChirpCrosstalk(result, chirp, input, index);
                case AxisDataType.RubAndBuzzCrestFactor:
                case AxisDataType.RubAndBuzzPeakRatio:
                    return ChirpRubAndBuzz(result, chirp, input, index);
                case AxisDataType.Level:
                case AxisDataType.Gain:
                case AxisDataType.RelativeLevel:
                case AxisDataType.Phase:
                case AxisDataType.GroupDelay:
                case AxisDataType.ImpulseResponse:
                case AxisDataType.Energy:
                    break;
                default:
                    return null;
            }
            ChirpResponse response = Respond(chirp, input);
            ChirpGeneratorKind generator = chirp.Generator;
            double[] f = response.Frequencies;
            int reference = RelativeLevelReference(result, f);
            OmDataArray[] arrays = Enumerable.Range(0, input.ChannelCount).Select(ch =>
            {
                Complex[] h = response.Responses[ch];
                switch (type.DataAxis)
                {
                    case AxisDataType.Level:
                        return ChirpLevel(response, ch);
                    case AxisDataType.Gain:
                        Func<double, double> level = PlayedLevels(generator, generator.Ampl.LevelOf(Math.Min(ch, generator.EffectiveOutputChannelCount.Value - 1)));
                        return new OmDataArray(f, h.Select((v, i) => v.Magnitude / Math.Sqrt(2) / level(f[i])).ToArray());
                    case AxisDataType.RelativeLevel:
                        return new OmDataArray(f, h.Select(v => f.Length == 0 ? 0 : v.Magnitude / h[reference].Magnitude).ToArray());
                    case AxisDataType.Phase:
                        return new OmDataArray(f, h.Select(v => v.Phase * 180 / Math.PI).ToArray());
                    case AxisDataType.GroupDelay:
                        double[] phase = Unwrap(h.Select(v => v.Phase).ToArray());
                        return new OmDataArray(f, Enumerable.Range(0, f.Length).Select(i =>
                        {
                            int a = Math.Max(0, i - 1), b = Math.Min(f.Length - 1, i + 1);
                            return b == a ? 0 : -(phase[b] - phase[a]) / (2 * Math.PI * (f[b] - f[a]));
                        }).ToArray());
                    default:
                        double[] impulse = type.DataAxis == AxisDataType.Energy ? Envelope(response.ImpulseResponses[ch]) : response.ImpulseResponses[ch];
                        return new OmDataArray(Enumerable.Range(0, impulse.Length).Select(i => i / response.SampleRate).ToArray(), impulse);
                }
            }).ToArray();
            return new OmDataChannelCollection(input.ChannelNames, arrays, AxisUnit(result, true), AxisUnit(result, false), input.EndTime, double.NaN, DataType.Measured) { DataIndex = index };
        }

        /// <summary>Input <paramref name="channel"/>'s rms level at each of the response's frequencies.</summary>
        private static OmDataArray ChirpLevel(ChirpResponse response, int channel)
        {
            return new OmDataArray(response.Frequencies, response.Responses[channel].Select(v => v.Magnitude / Math.Sqrt(2)).ToArray());
        }

        /// <summary>
        /// The level and distortion of a chirp on each input, a trace for each <see cref="DistortionHarmonicIndex"/>
        /// in its order: the fundamental's level (<see cref="ChirpLevel"/>), H2's and H3's level (the
        /// distortion product of that harmonic) and the total harmonic distortion's level (THD of the
        /// default harmonics), as <see cref="ChirpDistortion(ChirpBaseSettingsKind, OmDataChannelCollection, int, bool[], bool, DistortionRatioCalculation?, double)"/> works them out.
        /// </summary>
        private OmDataChannelCollection ChirpLevelAndDistortion(ResultKindBase result, ChirpBaseSettingsKind chirp, OmDataChannelCollection input, int index)
        {
            ChirpResponse response = Respond(chirp, input);
            double lowpass = LowpassFrequency(SetupContext?.InputSettings[result.InputIndex]);
            Func<int, bool[]> only = harmonic => Enumerable.Range(2, ChannelSignal.MaxHarmonic - 1).Select(h => h == harmonic).ToArray();
            OmDataArray[][] traces = Enumerable.Range(0, input.ChannelCount).Select(ch => new[]
            {
                ChirpLevel(response, ch),
                ChirpDistortion(chirp, input, ch, only(2), true, null, lowpass),
                ChirpDistortion(chirp, input, ch, only(3), true, null, lowpass),
                ChirpDistortion(chirp, input, ch, null, false, null, lowpass),
            }).ToArray();
            return new OmDataChannelCollection(input.ChannelNames, traces[0].Length, traces.SelectMany(t => t).ToArray(), AxisUnit(result, true), AxisUnit(result, false),
                DataType.Measured, input.EndTime) { DataIndex = index };
        }

        /// <summary>The envelope of a signal (an impulse response's energy over time): the magnitude of its analytic signal, its transform without the negative frequencies.</summary>
        private static double[] Envelope(double[] signal)
        {
            int n = signal.Length;
            Complex[] analytic = Fft.Inverse(Fft.Transform(signal).Select((v, k) => k == 0 || 2 * k == n ? v : 2 * k < n ? 2 * v : Complex.Zero).ToArray());
            return analytic.Select(v => v.Magnitude).ToArray();
        }

        /// <summary>
        /// A distortion result of a chirp on each input, over the fundamental's frequency: the
        /// harmonics the result chooses (HOHD: its range; the distortion product: the first chosen)
        /// from <see cref="HarmonicResponses"/>, their rms sum (or the one product) as a level, or
        /// against the fundamental (IEEE) or the fundamental and all harmonics (IEC); at the
        /// frequencies whose chosen harmonics lie in the chirp's range; as a meter reads them, only
        /// harmonics up to the measurement's (or its signal path's) lowpass count. The harmonics' windows are
        /// too short to resolve where the chirp starts and stops abruptly: harmonics within a sixth
        /// of an octave of the top, and fundamentals in the chirp's lowest octave, are left out.
        /// </summary>
        private OmDataChannelCollection ChirpDistortion(ResultKindBase result, ChirpBaseSettingsKind chirp, OmDataChannelCollection input, int index)
        {
            AxisDataType axis = result.ResultType.DataAxis;
            var hohd = result as HohdRatioXyResultKind;
            bool[] chosen = hohd != null ? Enumerable.Range(2, ChannelSignal.MaxHarmonic - 1).Select(h => h >= hohd.MinHarmonic.Value && h <= hohd.MaxHarmonic.Value).ToArray() : Harmonics(result);
            DistortionRatioCalculation calculation = (result as ThdXyResultKind)?.Calculation.Value ?? (result as DistortionProductResultKind)?.Calculation.Value ?? DistortionRatioCalculation.IEEE;
            bool product = axis == AxisDataType.DistortionProductLevel || axis == AxisDataType.DistortionProductRatio;
            bool level = axis == AxisDataType.ThdLevel || axis == AxisDataType.DistortionProductLevel;
            double lowpass = LowpassFrequency(SetupContext?.InputSettings[result.InputIndex]);
            OmDataArray[] arrays = Enumerable.Range(0, input.ChannelCount).Select(ch => ChirpDistortion(chirp, input, ch, chosen, product, level ? (DistortionRatioCalculation?)null : calculation, lowpass)).ToArray();
            return new OmDataChannelCollection(input.ChannelNames, arrays, AxisUnit(result, true), AxisUnit(result, false), input.EndTime, double.NaN, DataType.Measured) { DataIndex = index };
        }

        /// <summary>
        /// The distortion of input <paramref name="channel"/> over the fundamental's frequency (see
        /// above): the <paramref name="chosen"/> harmonics (null: the default ones), the first of
        /// them alone for a <paramref name="product"/>, as a level, or as a ratio after <paramref name="ratio"/>;
        /// harmonics above <paramref name="lowpass"/> (NaN: none) read nothing.
        /// </summary>
        private OmDataArray ChirpDistortion(ChirpBaseSettingsKind chirp, OmDataChannelCollection input, int channel, bool[] chosen, bool product, DistortionRatioCalculation? ratio, double lowpass)
        {
            ChirpResponse response = Respond(chirp, input);
            double top = Math.Min(Math.Max(chirp.Generator.StartFreqClipped.Value, chirp.Generator.StopFreqClipped.Value), response.SampleRate / 2) * Math.Pow(2, -1.0 / 6);
            double bottom = 2 * Math.Min(chirp.Generator.StartFreqClipped.Value, chirp.Generator.StopFreqClipped.Value);
            double band = double.IsNaN(lowpass) ? top : Math.Min(top, lowpass);
            double[] f = response.Frequencies;
            int[] kept = Enumerable.Range(0, f.Length).Where(i => f[i] >= bottom && ChannelSignal.HarmonicsIn(chosen, f[i], top).Any()).ToArray();
            if (_harmonics?.Item1 != input)
                _harmonics = Tuple.Create(input, Enumerable.Range(0, input.ChannelCount).Select(ch => HarmonicResponses(chirp, response, ch, top)).ToArray());
            double[][] harmonics = _harmonics.Item2[channel];
            return new OmDataArray(kept.Select(i => f[i]).ToArray(), kept.Select(i =>
            {
                int[] taken = ChannelSignal.HarmonicsIn(chosen, f[i], band).Take(product ? 1 : int.MaxValue).ToArray();
                double sum = Math.Sqrt(taken.Sum(h => harmonics[h][i] * harmonics[h][i]));
                double fundamental = harmonics[1][i];
                double all = Math.Sqrt(Enumerable.Range(1, ChannelSignal.MaxHarmonic).Where(h => h == 1 || h * f[i] <= band).Sum(h => harmonics[h][i] * harmonics[h][i]));
                return ratio == null ? sum : sum / (ratio == DistortionRatioCalculation.IEC ? all : fundamental);
            }).ToArray());
        }

        /// <summary>
        /// THD+N of a chirp on each input over the fundamental's frequency: the residual of the
        /// response less its linear part (<see cref="Residuals"/>), read around the time the chirp
        /// plays each frequency, in a Hann window of <see cref="ResidualWindows"/>, its mean (DC)
        /// left out: its rms as a level, or against the linear part's (IEEE) or the whole
        /// response's (IEC) in the same window. The residual and the whole response are read in the
        /// band and through the weighting of the measurement (or of its signal path), as a meter reads them.
        /// </summary>
        private OmDataChannelCollection ChirpThdN(ResultKindBase result, ChirpBaseSettingsKind chirp, OmDataChannelCollection input, int index)
        {
            ChirpResponse response = Respond(chirp, input);
            int n = response.Stimulus.Length;
            DistortionRatioCalculation calculation = (result as ThdXyResultKind)?.Calculation.Value ?? DistortionRatioCalculation.IEC;
            double[] kept = ResidualWindows(chirp, response, out Func<double, double> at, out Func<double, double> half);
            SignalPathInputConnectorSettingsKind inputSettings = SetupContext?.InputSettings[result.InputIndex];
            OmDataArray[] arrays = Residuals(chirp, input).Select(part =>
            {
                double[] residual = InBand(part.Residual, response.SampleRate, inputSettings).BandSamples;
                double[] whole = InBand(part.Residual.Select((r, i) => r + part.Linear[i]).ToArray(), response.SampleRate, inputSettings).BandSamples;
                return new OmDataArray(kept, kept.Select(v =>
                {
                    double centre = at(v), width = half(v);
                    var window = Enumerable.Range((int)Math.Ceiling(centre - width), (int)(2 * width) + 1).Where(s => Math.Abs(s - centre) <= width)
                        .Select(s => Tuple.Create(0.5 + 0.5 * Math.Cos(Math.PI * (s - centre) / width), ((s + part.Lag) % n + n) % n)).ToArray();
                    Func<Func<int, double>, double> power = sample =>
                    {
                        double mean = window.Sum(w => w.Item1 * sample(w.Item2)) / window.Sum(w => w.Item1);
                        return window.Sum(w => w.Item1 * Math.Pow(sample(w.Item2) - mean, 2)) / window.Sum(w => w.Item1);
                    };
                    double noise = power(i => residual[i]);
                    return Math.Sqrt(noise / (result.ResultType.DataAxis == AxisDataType.ThdNLevel ? 1
                        : calculation == DistortionRatioCalculation.IEC ? power(i => whole[i]) : power(i => part.Linear[i])));
                }).ToArray());
            }).ToArray();
            return new OmDataChannelCollection(input.ChannelNames, arrays, AxisUnit(result, true), AxisUnit(result, false), input.EndTime, double.NaN, DataType.Measured) { DataIndex = index };
        }

        /// <summary>An input's response less its linear part over one chirp's length (the residual), the linear part, and the samples the response lags the chirp by.</summary>
        private sealed class ChirpResidual
        {
            public double[] Residual;

            public double[] Linear;

            public int Lag;
        }

        /// <summary>
        /// Each input's <see cref="ChirpResidual"/>: the linear part is the chirp through the linear
        /// part of the impulse response (<see cref="HarmonicImpulse"/>) at its delay, the residual
        /// what the input heard less it, DC left out.
        /// </summary>
        private ChirpResidual[] Residuals(ChirpBaseSettingsKind chirp, OmDataChannelCollection input)
        {
            if (_residuals?.Item1 == input)
                return _residuals.Item2;
            ChirpResponse response = Respond(chirp, input);
            int n = response.Stimulus.Length;
            ChirpResidual[] parts = Enumerable.Range(0, input.ChannelCount).Select(ch =>
            {
                int lag = (int)Math.Round(response.Delays[ch] * response.SampleRate);
                Complex[] transform = Fft.Transform(HarmonicImpulse(chirp, response, ch, 1));
                Complex[] linear = Enumerable.Range(0, n).Select(k => k == 0 ? Complex.Zero
                    : transform[k] * response.Stimulus[k] * Complex.FromPolarCoordinates(1, -2 * Math.PI * ((long)k * ((lag % n + n) % n) % n) / n)).ToArray();
                return new ChirpResidual
                {
                    Lag = lag,
                    Linear = Fft.Inverse(linear).Select(v => v.Real).ToArray(),
                    Residual = Fft.Inverse(response.Heard[ch].Select((v, k) => k == 0 ? Complex.Zero : v - linear[k]).ToArray()).Select(v => v.Real).ToArray(),
                };
            }).ToArray();
            _residuals = Tuple.Create(input, parts);
            return parts;
        }

        /// <summary>
        /// Where a residual is read for each of the response's frequencies: around the sample at
        /// which the chirp plays it (<paramref name="at"/>, from the chirp's start), up to a sixth
        /// of an octave of the chirp long (at least two periods of the frequency; <paramref name="half"/>
        /// is half that). The linear part reaches half an octave of the chirp to each side: the
        /// frequencies kept are those whose window stays that far from the chirp's start and end,
        /// where it stops abruptly.
        /// </summary>
        private static double[] ResidualWindows(ChirpBaseSettingsKind chirp, ChirpResponse response, out Func<double, double> at, out Func<double, double> half)
        {
            double rate = response.SampleRate;
            int n = response.Stimulus.Length;
            double spread = ChirpSpread(chirp, n), octave = Math.Abs(spread) * Math.Log(2);
            Func<double, double> centre = v => spread * Math.Log(v / chirp.Generator.StartFreqClipped.Value), width = v => Math.Max(octave / 12, rate / v);
            at = centre;
            half = width;
            return response.Frequencies.Where(v => Math.Min(centre(v), n - centre(v)) - width(v) >= octave / 2).ToArray();
        }

        /// <summary>
        /// The rms level of each harmonic (entry 1 the fundamental, up to H20) of input
        /// <paramref name="channel"/> at each of the response's frequencies, where the harmonic lies
        /// up to <paramref name="top"/> (0 beyond): the transform of each harmonic's part of the
        /// impulse response (<see cref="HarmonicImpulse"/>) read at k times the fundamental's frequency.
        /// </summary>
        private static double[][] HarmonicResponses(ChirpBaseSettingsKind chirp, ChirpResponse response, int channel, double top)
        {
            int n = response.ImpulseResponses[channel].Length;
            double[] f = response.Frequencies;
            var levels = new double[ChannelSignal.MaxHarmonic + 1][];
            levels[0] = new double[f.Length];
            for (int k = 1; k <= ChannelSignal.MaxHarmonic; k++)
            {
                Complex[] spectrum = Fft.Transform(HarmonicImpulse(chirp, response, channel, k));
                int order = k;
                levels[k] = f.Select(v => order * v > top ? 0 : spectrum[(int)Math.Round(order * v * n / response.SampleRate)].Magnitude / Math.Sqrt(2)).ToArray();
            }
            return levels;
        }

        /// <summary>
        /// The samples in which a log chirp of <paramref name="length"/> samples changes its
        /// frequency e-fold (negative for a falling chirp): it plays f1·e^(i / spread) at sample i.
        /// </summary>
        private static double ChirpSpread(ChirpBaseSettingsKind chirp, int length)
        {
            return length / Math.Log(chirp.Generator.StopFreqClipped.Value / chirp.Generator.StartFreqClipped.Value);
        }

        /// <summary>
        /// Harmonic <paramref name="k"/>'s part of input <paramref name="channel"/>'s impulse
        /// response (1: the linear response), its peak at sample 0: a log chirp's harmonic k answers
        /// ahead of its linear response by the chirp's length times ln k / ln(f2/f1); it is cut out
        /// up to half way to its neighbours, tapered by half Hann windows.
        /// </summary>
        private static double[] HarmonicImpulse(ChirpBaseSettingsKind chirp, ChirpResponse response, int channel, int k)
        {
            double[] impulse = response.ImpulseResponses[channel];
            int n = impulse.Length;
            double spread = Math.Abs(ChirpSpread(chirp, n));
            Func<int, double> ahead = h => spread * Math.Log(Math.Max(h, 0.5));
            int centre = (int)Math.Round(response.Peaks[channel] - ahead(k));
            int before = Math.Max(1, (int)((ahead(k + 1) - ahead(k)) / 2)), after = Math.Max(1, (int)((ahead(k) - ahead(k - 1)) / 2));
            double[] rising = Fft.Window(WindowType.Hann, 2 * before), falling = Fft.Window(WindowType.Hann, 2 * after);
            var cut = new double[n];
            for (int i = -before; i < after; i++)
                cut[(i + n) % n] = impulse[((centre + i) % n + n) % n] * (i < 0 ? rising[before + i] : falling[after + i]);
            return cut;
        }

        /// <summary>Phases (radians) made continuous: each step of more than π between neighbours taken as a turn.</summary>
        private static double[] Unwrap(double[] phase)
        {
            var result = (double[])phase.Clone();
            for (int i = 1; i < result.Length; i++)
                result[i] -= 2 * Math.PI * Math.Round((result[i] - result[i - 1]) / (2 * Math.PI));
            return result;
        }

        /// <summary>
        /// The impedance of each driver (its name, the frequencies, the impedance): from the drive
        /// and sense voltages, or one of them against the chirp played (through its EQ), as the test configuration
        /// says, against the sense resistance: Z = R·(Vdrive − Vsense) / Vsense.
        /// </summary>
        private List<Tuple<string, double[], Complex[]>> Impedances(ChirpBaseSettingsKind chirp, OmDataChannelCollection input)
        {
            if (_impedances?.Item1 == input)
                return _impedances.Item2;
            ImpedanceMeasureAndChannelSettingsKind channels = chirp.ImpedanceAnalysisSettings.ChannelSettings;
            ImpedanceMeasurementType configuration = channels.TestConfiguration.Value;
            int n = ChirpLength(chirp);
            double rate = RateOf(input);
            Complex[][] heard = Transforms(input, n);
            ChirpResponse response = configuration == ImpedanceMeasurementType.VdrvrAndVsense ? null : Respond(chirp, input);
            var drivers = new List<Tuple<string, double[], Complex[]>>();
            foreach (DriverChannelSettingsKind driver in channels.Drivers.Items)
            {
                int drive = Math.Min(driver.VdrvrChannel.Value, input.ChannelCount - 1), sense = Math.Min(driver.VsenseChannel.Value, input.ChannelCount - 1);
                double resistance = driver.ExternalResistance.Value;
                Func<double, double> played = PlayedLevels(chirp.Generator, chirp.Generator.Ampl.LevelOf(0));
                if (response == null)
                {
                    int[] bins = ChirpBins(ChirpBand(chirp, heard[drive], rate));
                    drivers.Add(Tuple.Create(driver.Name.Value, bins.Select(k => k * rate / n).ToArray(),
                        bins.Select(k => resistance * (heard[drive][k] / heard[sense][k] - 1)).ToArray()));
                }
                else if (configuration == ImpedanceMeasurementType.VsenseOnly)
                    drivers.Add(Tuple.Create(driver.Name.Value, response.Frequencies, response.Responses[sense].Select((h, i) => resistance * (played(response.Frequencies[i]) * Math.Sqrt(2) / h - 1)).ToArray()));
                else
                    drivers.Add(Tuple.Create(driver.Name.Value, response.Frequencies, response.Responses[drive].Select((h, i) => resistance * h / (played(response.Frequencies[i]) * Math.Sqrt(2) - h)).ToArray()));
            }
            _impedances = Tuple.Create(input, drivers);
            return drivers;
        }

        /// <summary>
        /// The Thiele-Small parameters of each driver for the measurement's Thiele-Small tables,
        /// fitted (ThieleSmall.ComputeFreeAirTsParams) to its impedance over the fit range (the
        /// chirp's range, or the one set), with its DC resistance found or the one set; a driver
        /// whose fit fails has none. Nothing for a measurement that works none out.
        /// </summary>
        private IEnumerable<StatebaseChange> ThieleSmallChanges(OmDataChannelCollection input)
        {
            ChirpBaseSettingsKind chirp = RunChirp;
            ThieleSmallResultKind[] tables = RunResults.Items.OfType<ThieleSmallResultKind>().ToArray();
            ImpedanceAnalysisSettingsKind analysis = chirp?.ImpedanceAnalysisSettings;
            if (tables.Length == 0 || analysis == null || !analysis.CanMeasureImpedance || !analysis.CalcTsPars.Value || input.ChannelCount == 0)
                return Enumerable.Empty<StatebaseChange>();
            bool custom = analysis.FitRangeType.Value == CurveFitRangeType.Custom;
            double fitMin = custom ? analysis.FitMinFreq.Value : chirp.Generator.StartFreqClipped.Value;
            double fitMax = custom ? analysis.FitMaxFreq.Value : chirp.Generator.StopFreqClipped.Value;
            double? dcResistance = analysis.ReType.Value == ThieleSmallReType.Fixed ? analysis.Dcr.Value : (double?)null;
            ThieleSmallModelFit model = analysis.ModelFit.Value == ThieleSmallModelFit.Standard ? ThieleSmallModelFit.LinearModel : analysis.ModelFit.Value;
            ThieleSmallMetaData[] data = Impedances(chirp, input).Select(driver =>
            {
                var parameters = new ThieleSmallMetaData(driver.Item1);
                double[] fit = ThieleSmall.ComputeFreeAirTsParams(driver.Item2, driver.Item3.Select(z => z.Real).ToArray(), driver.Item3.Select(z => z.Imaginary).ToArray(),
                    fitMin, fitMax, dcResistance, model, out APError error);
                if (error != ThieleSmall.Success)
                    return parameters;
                ThieleSmallParameter[] names = ThieleSmall.ParametersOf(model);
                Func<ThieleSmallParameter, double> value = p => fit[Array.IndexOf(names, p)];
                double f01 = value(ThieleSmallParameter.f01), f02 = value(ThieleSmallParameter.f02);
                double qms = Math.Sqrt(f01 * f02) / (f02 - f01);
                double qes = qms * value(ThieleSmallParameter.Re) / value(ThieleSmallParameter.R02);
                parameters[ThieleSmallParameter.Fs] = Math.Sqrt(f01 * f02);
                parameters[ThieleSmallParameter.Qms] = qms;
                parameters[ThieleSmallParameter.Qes] = qes;
                parameters[ThieleSmallParameter.Qts] = qms * qes / (qms + qes);
                parameters[ThieleSmallParameter.Re] = value(ThieleSmallParameter.Re);
                parameters[ThieleSmallParameter.Res] = value(ThieleSmallParameter.R02);
                parameters[ThieleSmallParameter.Le] = value(ThieleSmallParameter.L2);
                return parameters;
            }).ToArray();
            return tables.Select(t => (StatebaseChange)new ScalarChange(t.DriverData, data));
        }
    }
}
