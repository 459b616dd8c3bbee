using System;
using System.Linq;
using System.Numerics;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Processing.Transforms;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The rub and buzz of a chirp measurement: the residual of each input's response less its
    /// linear part (<see cref="Residuals"/>, as THD+N reads it), high-passed at the result's factor
    /// times the frequency the chirp plays, around the time it plays it (<see cref="ResidualWindows"/>):
    /// its crest factor (peak against rms), or its peak against the linear part's peak (peak ratio).
    /// </summary>
    public abstract partial class MeasurementContextKind
    {
        /// <summary>The rub and buzz readings of the last input worked out, by high-pass factor: per input, per frequency kept, the residual's peak and rms and the linear part's peak.</summary>
        private Tuple<OmDataChannelCollection, int, double[], double[][][]> _rubAndBuzz;

        /// <summary>
        /// A rub and buzz result on each input over the chirp's frequency (crest factor or peak
        /// ratio, as a plain ratio), at the frequencies of <see cref="ResidualWindows"/> whose
        /// high-pass lies below half the rate; null for another result.
        /// </summary>
        private OmDataChannelCollection ChirpRubAndBuzz(ResultKindBase result, ChirpBaseSettingsKind chirp, OmDataChannelCollection input, int index)
        {
            int factor = (result as RubAndBuzzResultKind)?.HpFactor.Value ?? 20;
            if (_rubAndBuzz?.Item1 != input || _rubAndBuzz.Item2 != factor)
                _rubAndBuzz = RubAndBuzzReadings(chirp, input, factor);
            bool crest = result.ResultType.DataAxis == AxisDataType.RubAndBuzzCrestFactor;
            double[] f = _rubAndBuzz.Item3;
            OmDataArray[] arrays = _rubAndBuzz.Item4.Select(readings => new OmDataArray(f, readings.Select(r => r[0] / (crest ? r[1] : r[2])).ToArray())).ToArray();
            return new OmDataChannelCollection(input.ChannelNames, arrays, AxisUnit(result, true), AxisUnit(result, false), input.EndTime, double.NaN, DataType.Measured) { DataIndex = index };
        }

        /// <summary>
        /// For each frequency kept and each input: the window of <see cref="ResidualWindows"/> on
        /// the residual, its ends tapered (a quarter of it each, by half Hann windows), high-passed
        /// at <paramref name="factor"/> times the frequency (its transform's bins below taken out),
        /// then read over the flat middle half of the window (at least one period): the residual's
        /// peak and rms and the linear part's peak.
        /// </summary>
        private Tuple<OmDataChannelCollection, int, double[], double[][][]> RubAndBuzzReadings(ChirpBaseSettingsKind chirp, OmDataChannelCollection input, int factor)
        {
            ChirpResponse response = Respond(chirp, input);
            int n = response.Stimulus.Length;
            double rate = response.SampleRate;
            double[] kept = ResidualWindows(chirp, response, out Func<double, double> at, out Func<double, double> half).Where(v => factor * v < rate / 2).ToArray();
            double[][][] readings = Residuals(chirp, input).Select(part => kept.Select(v =>
            {
                double centre = at(v), width = half(v);
                int first = (int)Math.Ceiling(centre - width), length = (int)Math.Floor(centre + width) - first + 1, size = 1;
                while (size < length)
                    size *= 2;
                Func<int, int> sample = i => ((first + i + part.Lag) % n + n) % n;
                var segment = new Complex[size];
                for (int i = 0; i < length; i++)
                {
                    double from = Math.Abs(first + i - centre) / width;
                    segment[i] = part.Residual[sample(i)] * (from <= 0.5 ? 1 : 0.5 + 0.5 * Math.Cos(2 * Math.PI * (from - 0.5)));
                }
                Complex[] spectrum = Fft.Transform(segment);
                for (int k = 0; k < size; k++)
                {
                    if (Math.Min(k, size - k) * rate / size < factor * v)
                        spectrum[k] = Complex.Zero;
                }
                double[] passed = Fft.Inverse(spectrum).Select(c => c.Real).ToArray();
                int[] middle = Enumerable.Range(0, length).Where(i => Math.Abs(first + i - centre) <= width / 2).ToArray();
                return new[]
                {
                    middle.Max(i => Math.Abs(passed[i])),
                    Math.Sqrt(middle.Average(i => passed[i] * passed[i])),
                    middle.Max(i => Math.Abs(part.Linear[sample(i)])),
                };
            }).ToArray()).ToArray();
            return Tuple.Create(input, factor, kept, readings);
        }
    }
}
