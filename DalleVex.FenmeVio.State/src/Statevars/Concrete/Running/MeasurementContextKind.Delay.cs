using System;
using System.Linq;
using System.Numerics;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Processing.Transforms;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// Delays from the cross-correlation: each input against the stimulus played, the delay at
    /// the largest correlation (a lag past half the length taken as one before the start). A delay
    /// calibration plays its stimulus and its delay meter reads each input's delay; a chirp's is
    /// its impulse response's peak; the Set Device Delay step sets the signal path's device delay
    /// from it.
    /// </summary>
    public abstract partial class MeasurementContextKind
    {
        /// <summary>The stimulus (peak 1) a delay measurement plays and measures its inputs' delay against; null for a measurement that measures none this way.</summary>
        protected virtual double[] DelayStimulus
        {
            get { return null; }
        }

        /// <summary>The signed lag, in samples, of the largest magnitude of a circular sequence.</summary>
        internal static int PeakLag(double[] values)
        {
            int peak = 0;
            for (int i = 1; i < values.Length; i++)
            {
                if (Math.Abs(values[i]) > Math.Abs(values[peak]))
                    peak = i;
            }
            return peak > values.Length / 2 ? peak - values.Length : peak;
        }

        /// <summary>The circular cross-correlation of <paramref name="b"/> against <paramref name="a"/> (same length): at lag l, the sum of a[i]·b[i+l].</summary>
        internal static double[] CrossCorrelation(double[] a, double[] b)
        {
            Complex[] x = Fft.Transform(a), y = Fft.Transform(b);
            return Fft.Inverse(x.Select((v, k) => Complex.Conjugate(v) * y[k]).ToArray()).Select(v => v.Real).ToArray();
        }

        /// <summary>Each input's delay in seconds against <paramref name="stimulus"/>, over the stimulus's length.</summary>
        internal static double[] Delays(double[] stimulus, OmDataChannelCollection input)
        {
            double rate = RateOf(input);
            return Enumerable.Range(0, input.ChannelCount).Select(ch => PeakLag(CrossCorrelation(stimulus, Heard(input, ch, stimulus.Length))) / rate).ToArray();
        }

        /// <summary>The first <paramref name="n"/> samples of an input channel, padded with silence.</summary>
        private static double[] Heard(OmDataChannelCollection input, int ch, int n)
        {
            return input[ch].YValues.Take(n).Concat(Enumerable.Repeat(0.0, Math.Max(0, n - input[ch].Length))).ToArray();
        }

        /// <summary>
        /// Each input's cross-correlation against the stimulus the run plays (a chirp or a delay
        /// stimulus) over the lag, normalized (1 for the stimulus delayed); null for another result
        /// or a measurement that plays no stimulus.
        /// </summary>
        private OmDataChannelCollection StimulusCorrelation(ResultKindBase result, OmDataChannelCollection input, int index)
        {
            double[] stimulus = result.ResultType.DataAxis == AxisDataType.CrossCorrelation ? RunStimulus : null;
            if (stimulus == null)
                return null;
            double rate = RateOf(input);
            double[] lags = Enumerable.Range(0, stimulus.Length).Select(i => i / rate).ToArray();
            OmDataArray[] arrays = Enumerable.Range(0, input.ChannelCount).Select(ch =>
            {
                double[] heard = Heard(input, ch, stimulus.Length);
                double norm = Math.Sqrt(stimulus.Sum(v => v * v) * heard.Sum(v => v * v));
                return new OmDataArray(lags, CrossCorrelation(stimulus, heard).Select(v => norm > 0 ? v / norm : 0).ToArray());
            }).ToArray();
            return new OmDataChannelCollection(input.ChannelNames, arrays, AxisUnit(result, true), AxisUnit(result, false), input.EndTime, double.NaN, DataType.Measured) { DataIndex = index };
        }

        /// <summary>The samples <paramref name="generator"/> plays of a stimulus of peak 1: at each enabled output's level through its EQ (<see cref="EqualizedStimulus"/>), silence on the others.</summary>
        internal static double[][] StimulusOutputs(GeneratorKind generator, double[] unit, double runRate)
        {
            double rate = (generator as ChirpGeneratorKind)?.SampleRate.Value ?? runRate;
            return Enumerable.Range(0, generator.EffectiveOutputChannelCount.Value)
                .Select(ch => generator.IsChannelOutput(ch) ? EqualizedStimulus(generator, unit, generator.Ampl.LevelOf(ch), rate) : new double[unit.Length]).ToArray();
        }

        /// <summary>
        /// A delay meter's readings (each input's delay against the stimulus, a chirp's delay, or a
        /// transfer function's against its reference before it is aligned); null for another result
        /// or a measurement that measures no delay.
        /// </summary>
        private Data DelayData(ResultKindBase result, OmDataChannelCollection input)
        {
            MeasurementResultType type = result.ResultType;
            if (type.DisplayType != ResultDisplayType.Meter || (type.DataAxis != AxisDataType.GroupDelay && type.DataAxis != AxisDataType.Delay) || input.ChannelCount == 0)
                return null;
            double[] stimulus = DelayStimulus;
            ChirpBaseSettingsKind chirp = RunChirp;
            double[] delays = stimulus != null ? Delays(stimulus, input) : chirp != null ? Respond(chirp, input).Delays
                : RunSettings is TransferFunctionSettingsKind ? Delays(ReferenceSignal(input, false), input) : null;
            return delays == null ? null : new OmMeterDataChannelCollection(input.ChannelNames, Unit.s, delays, input.EndTime);
        }
    }
}
