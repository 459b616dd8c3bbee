using System;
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
    /// The readings of a run: each channel of the acquired inputs becomes a <see cref="ChannelSignal"/>
    /// with what the measurement knows of it (<see cref="ReadingSignals"/>), and a result's reading
    /// of a channel is the signal's reading of the result's data axis. A meter holds one reading a
    /// channel; a sweep takes the same readings once a step.
    /// </summary>
    public abstract partial class MeasurementContextKind
    {
        /// <summary>A meter result's readings of the acquired inputs, one a channel, in the base unit of its data axis.</summary>
        private Data MeterData(ResultKindBase result, OmDataChannelCollection input)
        {
            AxisDataType axis = result.ResultType.DataAxis;
            double[] values = ReadingSignals(input, result).Select(s => s.Reading(axis)).ToArray();
            return new OmMeterDataChannelCollection(input.ChannelNames, ReadingUnit(result), values, input.EndTime);
        }

        /// <summary>
        /// A bar graph's readings of the acquired inputs, per channel the reading of its data axis
        /// for each distortion product alone: the harmonics H2 to H10, or of a two-tone IMD signal
        /// the products of each order (d2 to d5); over frequency, the IMD products of the first
        /// channel's tones at their frequencies.
        /// </summary>
        private Data DistortionProductData(ResultKindBase result, OmDataChannelCollection input)
        {
            ChannelSignal[] signals = ReadingSignals(input, result);
            if (result.ResultType.XAxis != AxisDataType.DistortionProductFrequency)
            {
                double[] frequencies = new double[0];
                double[][] ratios = signals.Select((s, ch) => s.ImdProductRatios(out double[] f) ?? new double[0]).ToArray();
                signals.FirstOrDefault()?.ImdProductRatios(out frequencies);
                frequencies = frequencies ?? new double[0];
                double[][] bars = ratios.Select(r => frequencies.Select((f, i) => i < r.Length ? r[i] : double.NaN).ToArray()).ToArray();
                HarmonicLabel[] bands = frequencies.Select(f => new HarmonicLabel(f, f.ToString("0") + " Hz", false)).ToArray();
                return new HarmonicDataChannelCollection(input.ChannelNames, bands, bars, ReadingUnit(result), input.EndTime, Unit.Hertz);
            }
            bool imd = signals.Any(s => s.ImdType != null);
            int[] products = Enumerable.Range(2, imd ? 4 : ChannelSignal.DefaultHighestHarmonic - 1).ToArray();
            AxisDataType axis = imd ? AxisDataType.ImdRatio : result.ResultType.DataAxis;
            double[][] values = signals.Select(s => products.Select(h =>
            {
                s.Harmonics = Enumerable.Range(2, h - 1).Select(n => n == h).ToArray();
                s.ImdOrders = new[] { h };
                return s.Reading(axis);
            }).ToArray()).ToArray();
            HarmonicLabel[] labels = products.Select(h => new HarmonicLabel(h, (imd ? "d" : "H") + h, false)).ToArray();
            return new HarmonicDataChannelCollection(input.ChannelNames, labels, values, ReadingUnit(result), input.EndTime);
        }

        /// <summary>The base unit of a result's readings: of the signal path's input domain where the measurement has a signal path.</summary>
        protected Unit ReadingUnit(ResultKindBase result)
        {
            return DomainUnit(SetupContext, result.ResultType.DataAxis, result.InputIndex) ?? result.Graph.DataAxis.DisplayUnit.Value.GetBaseUnit();
        }

        /// <summary>
        /// A meter's reading of a whole input, the same on each of its channels, on an axis read
        /// so (null on another): the errors a second of the words of its first <paramref name="numChs"/>
        /// channels together against those the generator plays, or the outputs <paramref name="sent"/>
        /// (<see cref="CountErrors"/>), or the level of the interface signal the signal path's
        /// digital input <paramref name="inputIndex"/> receives once the digital output sends what
        /// the setup's does, as the instrument reports it (NaN on another input; the setup's
        /// <see cref="SignalPathSetupContext.AdioLevelReading"/> takes it). The bench meters read
        /// their input so, and a sweep each step.
        /// </summary>
        internal double? InputReading(AxisDataType axis, OmDataChannelCollection acquired, int inputIndex, int numChs, double[][] sent = null)
        {
            SignalPathSetupContext setup = SetupContext;
            switch (axis)
            {
                case AxisDataType.ErrorRate:
                    return CountErrors(acquired, sent).Take(numChs).Sum() / (acquired.MaxDataLength / RunRate);
                case AxisDataType.DigitalInterfaceLevel:
                    if (setup == null)
                        return double.NaN;
                    setup.SendDigitalOutput();
                    double level = setup.InputSettings[inputIndex].IsInputDigital.Value ? OmManager.Instance.ReadDigitalInterfaceLevel() : double.NaN;
                    setup.SetAdioLevelReading(level);
                    return level;
                default:
                    return null;
            }
        }

        /// <summary>
        /// The signals <paramref name="result"/>'s readings are worked out from, one a channel of
        /// <paramref name="input"/>: with the generator's level and frequency on the channel (none
        /// while files are analyzed), the output's gain reference, the band and weighting of the
        /// measurement (or of its signal path), the harmonics and ratio calculation (IEC, IEEE) the
        /// result chooses, the channel the reading is against (<see cref="ReferenceChannel"/>), and
        /// the AC signal of the supply a power supply rejection reading is against (<see cref="SupplyRipple"/>),
        /// and for a sample rate reading the rate a digital input reports (<see cref="SignalPathSetupContext.DigitalInputSampleRate"/>).
        /// </summary>
        protected internal virtual ChannelSignal[] ReadingSignals(OmDataChannelCollection input, ResultKindBase result)
        {
            GeneratorKind generator = RunGenerator;
            double frequency = (generator as SquareGeneratorKind)?.Frequency.Clipped.Value ?? double.NaN;
            SignalPathInputConnectorSettingsKind inputSettings = SetupContext?.InputSettings[result.InputIndex];
            bool[] harmonics = Harmonics(result);
            DistortionRatioCalculation? calculation = (result as ThdXyResultKind)?.Calculation.Value ?? (result as DistortionProductResultKind)?.Calculation.Value;
            var signals = new ChannelSignal[input.ChannelCount];
            AxisDataType axis = result.ResultType.DataAxis;
            double inputRate = !AnalyzingFiles && (axis == AxisDataType.SampleRate || axis == AxisDataType.InputSampleRate) ? SetupContext?.DigitalInputSampleRate() ?? double.NaN : double.NaN;
            for (int ch = 0; ch < signals.Length; ch++)
            {
                double[] time = input[ch].XValues.ToArray();
                double rate = time.Length > 1 ? 1 / (time[1] - time[0]) : RunSampleRate;
                ChannelSignal signal = InBand(input[ch].YValues.ToArray(), rate, inputSettings);
                signal.InputSampleRate = inputRate;
                signal.GainReference = SetupContext?.References.AnalogOutput.dBrG.Value ?? double.NaN;
                signal.Harmonics = harmonics;
                signal.RatioToFundamental = calculation == null ? (bool?)null : calculation != DistortionRatioCalculation.IEC;
                signal.DataBits = SetupContext?.ActiveDataBits.Value == ActiveDataBitsType.DataBits;
                if (SupplyRipple != null)
                {
                    signal.SupplyLevel = SupplyRipple.Value.Level;
                    signal.SupplyFrequency = SupplyRipple.Value.Frequency;
                    signal.SupplyWaveform = SupplyWaveform;
                }
                if (generator is SquareGeneratorKind square && square.GeneratorType.Value == SquarewaveGeneratorType.IMD)
                    signal.ImdType = square.ImdType.Value;
                else if (!double.IsNaN(DifferenceFrequency))
                    signal.ImdType = IMDType.DFD;
                if (!AnalyzingFiles && generator != null && generator.On.Value && DrivesChannel(ch))
                {
                    bool dualB = generator is SquareGeneratorKind dual && dual.GeneratorType.Value == SquarewaveGeneratorType.SineDual && ChannelWave(dual, ch, frequency, out _) != null;
                    signal.GeneratorLevel = PlayedLevels(generator, generator.Ampl.LevelOf(ch))(frequency) * (dualB ? ((SquareGeneratorKind)generator).DualSineAmplRatio.Value : 1);
                    signal.GeneratorFrequency = dualB ? ((SquareGeneratorKind)generator).Frequency2.Clipped.Value : frequency;
                }
                signals[ch] = signal;
            }
            double ratio = SecondReadingLevelRatio;
            OmDataChannelCollection second = double.IsNaN(ratio) || AnalyzingFiles ? null
                : Acquire(GeneratorOutputs(ReadingLength).Select(c => c.Select(v => v * ratio).ToArray()).ToArray(), RunRate, ReadingLength);
            for (int ch = 0; ch < signals.Length; ch++)
            {
                int reference = ReferenceChannel(ch, result.ResultType.DataAxis);
                if (reference >= 0 && reference < signals.Length)
                    signals[ch].Reference = signals[reference];
                signals[ch].SecondLevelRatio = ratio;
                if (second != null && ch < second.ChannelCount)
                    signals[ch].Second = new ChannelSignal(second[ch].YValues.ToArray(), signals[ch].SampleRate)
                    {
                        HighpassFrequency = signals[ch].HighpassFrequency,
                        LowpassFrequency = signals[ch].LowpassFrequency,
                        Weighting = signals[ch].Weighting,
                    };
            }
            return signals;
        }

        /// <summary>
        /// <paramref name="samples"/> at <paramref name="rate"/> read in the band and through the
        /// weighting of the measurement (or of the signal path input <paramref name="inputSettings"/>).
        /// </summary>
        private ChannelSignal InBand(double[] samples, double rate, SignalPathInputConnectorSettingsKind inputSettings)
        {
            return new ChannelSignal(samples, rate)
            {
                HighpassFrequency = HighpassFrequency(inputSettings),
                LowpassFrequency = LowpassFrequency(inputSettings),
                Weighting = WeightingOf((WeightingFilter == null || WeightingFilter.Value == WeightingFilterType.SignalPath
                    ? (object)inputSettings?.SignalPathWeighting.Value : WeightingFilter.Value)?.ToString()),
            };
        }

        /// <summary>
        /// The generator's level, against the first reading's, of a second reading the
        /// measurement takes (0: the generator off); NaN for a measurement that reads once.
        /// </summary>
        protected virtual double SecondReadingLevelRatio
        {
            get { return double.NaN; }
        }

        /// <summary>Whether the generator plays on output <paramref name="channel"/> (0 = Ch1): an enabled output of its.</summary>
        protected virtual bool DrivesChannel(int channel)
        {
            return RunGenerator?.IsChannelOutput(channel) ?? false;
        }

        /// <summary>
        /// The channel a reading of <paramref name="channel"/> on <paramref name="axis"/> is against,
        /// or -1: for phase, the context's PhaseRefChannel where it has one (the stepped and jitter
        /// frequency sweeps); for crosstalk, the first channel the generator drives (none for a driven channel).
        /// </summary>
        protected virtual int ReferenceChannel(int channel, AxisDataType axis)
        {
            if (axis == AxisDataType.Phase && GetChild("PhaseRefChannel") is IntKind phaseReference)
                return phaseReference.Value;
            GeneratorKind generator = RunGenerator;
            if (axis != AxisDataType.Crosstalk || generator == null || DrivesChannel(channel))
                return -1;
            return Enumerable.Range(0, generator.EffectiveOutputChannelCount.Value).Where(DrivesChannel).DefaultIfEmpty(-1).First();
        }

        /// <summary>The harmonics (entry 0 is H2) a distortion result chooses, or null for the default ones.</summary>
        private static bool[] Harmonics(ResultKindBase result)
        {
            switch (result)
            {
                case DiscreteDistortionProductMeterKind meter when !meter.AllHarmonics.Value:
                    return DiscreteDistortionProductMeterKind.DiscreteHarmonics.Select(h => (meter.SelectedHarmonics.Value & h) == h).ToArray();
                case DistortionProductResultKind xy when xy.HarmonicSelectionType.Value == DistortionProductSelection.SingleHarmonic:
                    return Enumerable.Range(DistortionProductResultKind.MinHarmonicNumber, DistortionProductResultKind.MaxHarmonicNumber - 1).Select(h => h == xy.HarmonicNumber.Value).ToArray();
                case DistortionProductResultKind xy when !xy.AllHarmonics.Value:
                    return xy.SelectedHarmonics.Value;
                default:
                    return null;
            }
        }

        /// <summary>The lower band edge: the measurement's highpass at its frequency, else the signal path input's.</summary>
        private double HighpassFrequency(SignalPathInputConnectorSettingsKind input)
        {
            if (HighpassFilterType != null && HighpassFilterType.Value != MeasurementHighpassFilterType.SignalPath)
                return HighpassFilterType.Value == MeasurementHighpassFilterType.Butterworth || HighpassFilterType.Value == MeasurementHighpassFilterType.Elliptic ? HighpassFilterFreq.Value : 0;
            switch (input?.HpFilterMode.Value)
            {
                case HighpassFilterMode.Butterworth:
                case HighpassFilterMode.Elliptic:
                case HighpassFilterMode.HpfUserDefined:
                    return input.HpFilterFreq.Value;
                case HighpassFilterMode.Hpf20Hz:
                    return 20;
                case HighpassFilterMode.Hpf400Hz:
                    return 400;
                default:
                    return 0;
            }
        }

        /// <summary>The upper band edge: the measurement's lowpass at its frequency, else the signal path input's; NaN for the whole band acquired.</summary>
        private double LowpassFrequency(SignalPathInputConnectorSettingsKind input)
        {
            if (LowpassFilterType != null && LowpassFilterType.Value != MeasurementLowpassFilterType.SignalPath)
                return LowpassCornerFreq.Value;
            switch (input?.LpFilterModeAnalog.Value)
            {
                case LowpassFilterModeAnalog.LpAes17_20k:
                    return 20000;
                case LowpassFilterModeAnalog.LpAes17_40k:
                    return 40000;
                case LowpassFilterModeAnalog.Butterworth:
                case LowpassFilterModeAnalog.Elliptic:
                    return input.LpFilterFreqAnalog.Value;
                default:
                    return double.NaN;
            }
        }

        /// <summary>
        /// The gain over frequency of a weighting filter named as the weighting enums name it, 1 where
        /// its standard puts 0 dB: A, B, C (IEC 60651), CCIR (ITU-R 468) and C-message (IEEE 743) at
        /// 1 kHz, Dolby 2k (the ITU-R 468 curve) at 2 kHz, CCITT (psophometric, ITU-T O.41) at 800 Hz,
        /// the 50 us and 75 us de-emphasis at low frequencies (and with A-weighting, its gain besides);
        /// null for none.
        /// </summary>
        private static Func<double, double> WeightingOf(string name)
        {
            Func<double, double> shape;
            double unity = 1000;
            switch (name)
            {
                case "wt_A":
                    shape = f => f * f * f * f / ((f * f + 20.6 * 20.6) * Math.Sqrt((f * f + 107.7 * 107.7) * (f * f + 737.9 * 737.9)) * (f * f + 12194.0 * 12194.0));
                    break;
                case "wt_B":
                    shape = f => f * f * f / ((f * f + 20.6 * 20.6) * Math.Sqrt(f * f + 158.5 * 158.5) * (f * f + 12194.0 * 12194.0));
                    break;
                case "wt_C":
                    shape = f => f * f / ((f * f + 20.6 * 20.6) * (f * f + 12194.0 * 12194.0));
                    break;
                case "wt_Ccir":
                case "wt_Dolby2k":
                    shape = f =>
                    {
                        double h1 = -4.737338981378384e-24 * Math.Pow(f, 6) + 2.043828333606125e-15 * Math.Pow(f, 4) - 1.363894795463638e-07 * f * f + 1;
                        double h2 = 1.306612257412824e-19 * Math.Pow(f, 5) - 2.118150887518656e-11 * f * f * f + 5.559488023498642e-04 * f;
                        return f / Math.Sqrt(h1 * h1 + h2 * h2);
                    };
                    if (name == "wt_Dolby2k")
                        unity = 2000;
                    break;
                case "wt_Ccitt":
                    shape = Tabled(new double[] { 16.66, 50, 100, 200, 300, 400, 500, 600, 700, 800, 900, 1000, 1200, 1400, 1600, 1800, 2000, 2500, 3000, 3500, 4000, 4500, 5000, 6000 },
                        new double[] { -85, -63, -41, -21, -10.6, -6.3, -3.6, -2, -0.9, 0, 0.6, 1, 0, -0.9, -1.7, -2.4, -3, -4.2, -5.6, -8.5, -15, -25, -36, -43 });
                    unity = 800;
                    break;
                case "wt_CMessage":
                    shape = Tabled(new double[] { 60, 100, 200, 300, 400, 500, 600, 700, 800, 900, 1000, 1200, 1300, 1500, 1800, 2000, 2500, 2800, 3000, 3300, 3500, 4000, 4500, 5000 },
                        new double[] { -55.7, -42.5, -25.1, -16.3, -11.2, -7.7, -5, -2.8, -1.3, -0.2, 0, -0.4, -0.7, -1.2, -1.3, -1.1, -1.1, -2, -3, -5.2, -7.1, -14.6, -22.3, -28.7 });
                    break;
                case "wt_Deemph50us":
                case "wt_Deemph75us":
                    double tau = name == "wt_Deemph50us" ? 50e-6 : 75e-6;
                    shape = f => 1 / Math.Sqrt(1 + (2 * Math.PI * f * tau) * (2 * Math.PI * f * tau));
                    unity = 0;
                    break;
                case "wt_Deemph50usA":
                case "wt_Deemph75usA":
                    Func<double, double> a = WeightingOf("wt_A"), deemphasis = WeightingOf(name.Substring(0, name.Length - 1));
                    return f => a(f) * deemphasis(f);
                default:
                    return null;
            }
            double atUnity = shape(unity);
            return f => shape(f) / atUnity;
        }

        /// <summary>The gain over frequency of a weighting its standard gives as a table of dB over frequency (straight over log frequency between them, the end value beyond).</summary>
        private static Func<double, double> Tabled(double[] frequencies, double[] decibels)
        {
            return f => Math.Pow(10, Interpolation.InterpolateYLimit(f, frequencies, decibels, true, false) / 20);
        }

        /// <summary>The data axis a bench meter reads.</summary>
        private static AxisDataType MeterAxis(SettlingMeterType meterType)
        {
            switch (meterType)
            {
                case SettlingMeterType.RmsLevel:
                    return AxisDataType.Level;
                case SettlingMeterType.BitError:
                    return AxisDataType.ErrorRate;
                default:
                    return (AxisDataType)Enum.Parse(typeof(AxisDataType), meterType.ToString());
            }
        }
    }
}
