using System;
using System.Linq;
using System.Numerics;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The frequency shift of a chirp measurement's inputs: how far the frequencies heard lie
    /// above (or below) those the chirp played, as a ratio (the meter shows it in percent), as a
    /// device whose sample clock is off from the generator's shifts them (the sample rate error the
    /// chirp's frequency correction is for).
    /// </summary>
    public abstract partial class MeasurementContextKind
    {
        /// <summary>
        /// A frequency shift meter's readings of a chirp measurement, each input's shift r - 1 when
        /// it hears the chirp x(t) as x(r·t); null for another result or a measurement that plays no
        /// chirp. A log chirp plays frequency f at L·ln(f/f1) (L its time of an e-fold), so heard
        /// that way each frequency arrives L·(1/r - 1)·ln f later, besides a fixed delay: the
        /// slope of the response's group delay over ln f (least squares over the bins from an
        /// octave above the chirp's start to an octave below its end) gives r.
        /// </summary>
        private Data FrequencyShiftData(ResultKindBase result, OmDataChannelCollection input)
        {
            MeasurementResultType type = result.ResultType;
            ChirpBaseSettingsKind chirp = RunChirp;
            if (chirp == null || type.DisplayType != ResultDisplayType.Meter || type.DataAxis != AxisDataType.FrequencyShift || input.ChannelCount == 0)
                return null;
            ChirpResponse response = Respond(chirp, input);
            int n = response.Stimulus.Length;
            double rate = response.SampleRate, step = rate / n, spread = ChirpSpread(chirp, n) / rate;
            double low = 2 * Math.Min(chirp.Generator.StartFreqClipped.Value, chirp.Generator.StopFreqClipped.Value);
            double high = Math.Min(Math.Max(chirp.Generator.StartFreqClipped.Value, chirp.Generator.StopFreqClipped.Value), rate / 2) / 2;
            bool[] band = ChirpBand(chirp, response.Stimulus, rate);
            int[] bins = Enumerable.Range(1, Math.Max(0, band.Length - 2)).Where(k => band[k] && band[k + 1] && k * step >= low && (k + 1) * step <= high).ToArray();
            double[] x = bins.Select(k => Math.Log((k + 0.5) * step)).ToArray();
            double[] shifts = response.Heard.Select(heard =>
            {
                double[] delay = bins.Select(k => -(heard[k + 1] / response.Stimulus[k + 1] * Complex.Conjugate(heard[k] / response.Stimulus[k])).Phase / (2 * Math.PI * step)).ToArray();
                double meanX = x.DefaultIfEmpty(double.NaN).Average(), meanDelay = delay.DefaultIfEmpty(double.NaN).Average();
                double slope = x.Select((v, i) => (v - meanX) * (delay[i] - meanDelay)).Sum() / x.Sum(v => (v - meanX) * (v - meanX));
                return 1 / (1 + slope / spread) - 1;
            }).ToArray();
            return new OmMeterDataChannelCollection(input.ChannelNames, ReadingUnit(result), shifts, input.EndTime);
        }
    }
}
