using System;
using System.Linq;
using System.Numerics;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Processing.Transforms;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The FFT-based results of a measurement with FFT settings (signal analyzer, transfer
    /// function): the spectrum of each input (RMS level a bin, as a sine on the bin reads), its
    /// power and amplitude spectral density, and a transfer function's response of each input
    /// against its reference (the generator's waveform, time-aligned to the input, or an input
    /// channel): H1 or H2, coherence, impulse response and cross-correlation. The inputs are cut
    /// into as many frames of the FFT length as the averages, each through the window.
    /// </summary>
    public abstract partial class MeasurementContextKind
    {
        /// <summary>The FFT a measurement takes of its inputs.</summary>
        private sealed class FftSettings
        {
            public int Length;
            public WindowType Window;
            public int Averages;
            public bool Synchronous;
        }

        /// <summary>The FFT settings of a signal analyzer or transfer function; null for a measurement without them.</summary>
        private FftSettings RunFft
        {
            get
            {
                switch (RunSettings)
                {
                    case SignalAnalyzerSettingsKind analyzer:
                        return new FftSettings { Length = analyzer.FftLength.Value, Window = analyzer.WindowType.Value, Averages = analyzer.Averages.Value, Synchronous = analyzer.AveragingType.Value == AveragingType.Synchronous };
                    case TransferFunctionSettingsKind transfer:
                        return new FftSettings { Length = LengthOf(transfer.FFTLength.Value), Window = transfer.WindowType.Value, Averages = transfer.Averages.Value };
                    default:
                        return null;
                }
            }
        }

        /// <summary>The number of samples an FFT length names.</summary>
        private static int LengthOf(FFTLength length)
        {
            return int.Parse(length.ToString().Substring("FFT_".Length));
        }

        /// <summary>
        /// One spectrum of the FFT monitor's input (the idle work's): a frame of the monitor's FFT
        /// length is acquired on the input's channels, and its spectrum taken through its window as
        /// a measurement's FFT spectrum is (the monitor averages the spectra of its readings).
        /// </summary>
        internal OmDataChannelCollection MonitorSpectrum(FftMonitorResultKind monitor)
        {
            var fft = new FftSettings { Length = LengthOf(monitor.FftLength.Value), Window = monitor.WindowType.Value, Averages = 1 };
            return ComputeSpectrum(monitor, AcquireReading(fft.Length, SetupContext.InputSettings[monitor.InputIndex].NumTraces.Value), 0, fft);
        }

        /// <summary>The samples a measurement with an FFT acquires on each input: a frame of the FFT length for each average.</summary>
        private int FftSampleCount(FftSettings fft)
        {
            return Math.Max(ReadingLength, fft.Length * Math.Max(1, fft.Averages));
        }

        /// <summary>The rate the samples of an acquisition were taken at.</summary>
        private static double RateOf(OmDataChannelCollection input)
        {
            return input.ChannelCount > 0 && input[0].Length > 1 ? 1 / (input[0].XValues[1] - input[0].XValues[0]) : RunSampleRate;
        }

        /// <summary>The windowed transforms of the frames of <paramref name="samples"/> (as many as the averages and the samples hold, at least one).</summary>
        private static Complex[][] Frames(double[] samples, FftSettings fft, double[] window)
        {
            int frames = Math.Max(1, Math.Min(fft.Averages, samples.Length / fft.Length));
            return Enumerable.Range(0, frames).Select(f => Fft.Transform(Enumerable.Range(0, fft.Length)
                .Select(i => f * fft.Length + i < samples.Length ? samples[f * fft.Length + i] * window[i] : 0))).ToArray();
        }

        /// <summary>The FFT-based XY result on each channel, by the measurement's FFT settings or those given; null for a result that is not one or a measurement without FFT settings.</summary>
        private OmDataChannelCollection ComputeSpectrum(ResultKindBase result, OmDataChannelCollection input, int index, FftSettings fft = null)
        {
            MeasurementResultType type = result.ResultType;
            fft = fft ?? RunFft;
            if (fft == null || type.DisplayType != ResultDisplayType.Xy || input.ChannelCount == 0)
                return null;
            double rate = RateOf(input);
            double[] window = Fft.Window(fft.Window, fft.Length);
            double sum = window.Sum(), sumOfSquares = window.Sum(w => w * w);
            int bins = fft.Length / 2 + 1;
            double[] frequencies = Enumerable.Range(0, bins).Select(k => k * rate / fft.Length).ToArray();
            double[][] samples = Enumerable.Range(0, input.ChannelCount).Select(ch => input[ch].YValues.ToArray()).ToArray();
            bool ofReference = type.Name.EndsWith("Reference", StringComparison.Ordinal);
            string[] names = input.ChannelNames;
            if (ofReference)
            {
                samples = new[] { ReferenceSignal(input) };
                names = new[] { "Reference" };
            }
            Func<int, double> oneSided = k => k == 0 || 2 * k == fft.Length ? 1 : 2;
            Func<double[], double[]> y;
            double[] x = frequencies;
            switch (type.DataAxis)
            {
                case AxisDataType.FftLevel:
                case AxisDataType.AmplitudeSpectralDensity:
                case AxisDataType.PowerSpectralDensity:
                    y = s =>
                    {
                        Complex[][] frames = Frames(s, fft, window);
                        double[] power = Enumerable.Range(0, bins).Select(k => fft.Synchronous
                            ? Math.Pow(frames.Aggregate(Complex.Zero, (a, f) => a + f[k]).Magnitude / frames.Length, 2)
                            : frames.Average(f => f[k].Magnitude * f[k].Magnitude)).ToArray();
                        if (type.DataAxis == AxisDataType.FftLevel)
                            return power.Select((p, k) => Math.Sqrt(p * oneSided(k)) / sum).ToArray();
                        double[] density = power.Select((p, k) => p * oneSided(k) / (rate * sumOfSquares)).ToArray();
                        return type.DataAxis == AxisDataType.PowerSpectralDensity ? density : density.Select(Math.Sqrt).ToArray();
                    };
                    break;
                case AxisDataType.FrfMagnitude:
                case AxisDataType.FrfPhase:
                case AxisDataType.FrfReal:
                case AxisDataType.FrfImaginary:
                case AxisDataType.Coherence:
                case AxisDataType.FrfImpulseResponse:
                case AxisDataType.CrossCorrelation:
                    var transfer = RunSettings as TransferFunctionSettingsKind;
                    if (transfer == null)
                        return null;
                    double[] reference = ReferenceSignal(input);
                    Complex[][] referenceFrames = Frames(reference, fft, window);
                    bool h2 = transfer.CalculationMode.Value == TransferFunctionCalculationMode.H2;
                    if (type.DataAxis == AxisDataType.FrfImpulseResponse || type.DataAxis == AxisDataType.CrossCorrelation)
                        x = Enumerable.Range(0, fft.Length).Select(i => i / rate).ToArray();
                    y = s =>
                    {
                        Complex[][] frames = Frames(s, fft, window);
                        int count = Math.Min(frames.Length, referenceFrames.Length);
                        Complex[] sxy = Enumerable.Range(0, fft.Length).Select(k => Enumerable.Range(0, count).Aggregate(Complex.Zero, (a, f) => a + frames[f][k] * Complex.Conjugate(referenceFrames[f][k]))).ToArray();
                        double[] sxx = Enumerable.Range(0, fft.Length).Select(k => Enumerable.Range(0, count).Sum(f => Math.Pow(referenceFrames[f][k].Magnitude, 2))).ToArray();
                        double[] syy = Enumerable.Range(0, fft.Length).Select(k => Enumerable.Range(0, count).Sum(f => Math.Pow(frames[f][k].Magnitude, 2))).ToArray();
                        Complex[] h = Enumerable.Range(0, fft.Length).Select(k => h2 ? (sxy[k] == Complex.Zero ? Complex.Zero : syy[k] / Complex.Conjugate(sxy[k])) : (sxx[k] > 0 ? sxy[k] / sxx[k] : Complex.Zero)).ToArray();
                        switch (type.DataAxis)
                        {
                            case AxisDataType.FrfMagnitude:
                                return h.Take(bins).Select(v => v.Magnitude).ToArray();
                            case AxisDataType.FrfPhase:
                                return h.Take(bins).Select(v => v.Phase * 180 / Math.PI).ToArray();
                            case AxisDataType.FrfReal:
                                return h.Take(bins).Select(v => v.Real).ToArray();
                            case AxisDataType.FrfImaginary:
                                return h.Take(bins).Select(v => v.Imaginary).ToArray();
                            case AxisDataType.Coherence:
                                return Enumerable.Range(0, bins).Select(k => sxx[k] > 0 && syy[k] > 0 ? Math.Pow(sxy[k].Magnitude, 2) / (sxx[k] * syy[k]) : 0).ToArray();
                            case AxisDataType.FrfImpulseResponse:
                                return Fft.Inverse(h).Select(v => v.Real).ToArray();
                            default:
                                double norm = Math.Sqrt(sxx.Sum() * syy.Sum()) / fft.Length;
                                return Fft.Inverse(sxy).Select(v => norm > 0 ? v.Real / norm : 0).ToArray();
                        }
                    };
                    break;
                default:
                    return null;
            }
            OmDataArray[] arrays = samples.Select(s => new OmDataArray((double[])x.Clone(), y(s))).ToArray();
            return new OmDataChannelCollection(names, arrays, AxisUnit(result, true), AxisUnit(result, false), input.EndTime, double.NaN, DataType.Measured) { DataIndex = index };
        }

        /// <summary>
        /// What a transfer function's inputs are measured against: the input channel it names, or
        /// the generator's waveform on the output it names, repeated over the acquisition and
        /// moved (unless set to no alignment) to where it lines up best with the input it is
        /// aligned to (the largest cross-correlation). A measurement without such settings takes
        /// its first input. Not <paramref name="aligned"/>, the generator's waveform is one period
        /// of it as played, neither repeated nor moved.
        /// </summary>
        private double[] ReferenceSignal(OmDataChannelCollection input, bool aligned = true)
        {
            var transfer = RunSettings as TransferFunctionSettingsKind;
            int Clamp(int ch) => Math.Max(0, Math.Min(input.ChannelCount - 1, ch));
            if (transfer == null || transfer.ReferenceType.Value == TransferFunctionReferenceType.InputChannel)
                return input[Clamp(transfer?.ReferenceInputChannel.Value ?? 0)].YValues.ToArray();
            double[][] outputs = GeneratorOutputs(ReadingLength);
            double[] played = outputs[Math.Max(0, Math.Min(outputs.Length - 1, transfer.GeneratorReferenceChannel.Value))];
            if (!aligned)
                return played;
            int length = input[0].Length, period = played.Length;
            int lag = 0;
            if (transfer.TimeAlign.Value != TransferFunctionTimeAlignType.None)
            {
                double[] heard = input[Clamp(transfer.TimeAlign.Value == TransferFunctionTimeAlignType.RelativeToChannel ? transfer.TimeAlignChannel.Value : transfer.GeneratorReferenceChannel.Value)].YValues.ToArray();
                var folded = new double[period];
                for (int i = 0; i < heard.Length; i++)
                    folded[i % period] += heard[i];
                double[] correlation = CrossCorrelation(folded, played);
                lag = Array.IndexOf(correlation, correlation.Max());
            }
            return Enumerable.Range(0, length).Select(i => played[(i + lag) % period]).ToArray();
        }
    }
}
