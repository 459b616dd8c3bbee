using System;
using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The deviation meter of a frequency sweep: how far the run's level over frequency (each
    /// step's level of a stepped sweep, the chirp's response of a continuous sweep) deviates from
    /// its mean within the meter's band, smoothed first over the fraction of an octave a chirp's
    /// settings set.
    /// </summary>
    public abstract partial class MeasurementContextKind
    {
        /// <summary>
        /// A deviation meter's readings, one a channel: of the levels over frequency that a Level vs
        /// Frequency result of the run holds (a sweep's, a chirp's, or one the measurement reads itself, as a multitone analyzer its tones), those within the meter's band (<see cref="DeviationMeterKind.MinDeviationFrequency"/>
        /// to <see cref="DeviationMeterKind.MaxDeviationFrequency"/>), the largest ratio in dB between
        /// one and their mean in dB, as a ratio (1 where they are flat; NaN for a channel with no
        /// level in the band). Null for another meter, or a run that reads no level over frequency.
        /// </summary>
        private Data DeviationData(ResultKindBase result, OmDataChannelCollection input)
        {
            if (result.ResultType.DataAxis != AxisDataType.Deviation)
                return null;
            var band = result as DeviationMeterKind;
            double low = band?.MinDeviationFrequency.Value ?? 20, high = band?.MaxDeviationFrequency.Value ?? 20000;
            var levelResult = new DataResultConfigKind(MeasurementResultType.LevelVsFrequency, result.InputIndex);
            OmDataChannelCollection levels = ComputeSweep(levelResult, 0) ?? ComputeChirp(levelResult, input, 0)
                ?? (ComputeOwnResult(levelResult, input, null, 0) as OmDataChannelCollectionList)?.AllData.LastOrDefault();
            if (levels == null)
                return null;
            double[] values = levels.GetData().Select(curve =>
            {
                double[] decibels = curve.XValues.Zip(Smoothed(curve.XValues.ToArray(), curve.YValues.ToArray()), (f, v) => new { f, v })
                    .Where(p => p.f >= Math.Min(low, high) && p.f <= Math.Max(low, high)).Select(p => 20 * Math.Log10(p.v)).ToArray();
                if (decibels.Length == 0)
                    return double.NaN;
                double mean = decibels.Average();
                return Math.Pow(10, decibels.Max(d => Math.Abs(d - mean)) / 20);
            }).ToArray();
            return new OmMeterDataChannelCollection(levels.ChannelNames, ReadingUnit(result), values, input.EndTime);
        }

        /// <summary>
        /// Levels over frequency smoothed as the run's chirp settings set (<see cref="ChirpBaseSettingsKind.OctaveSmoothing"/>):
        /// each the rms of the levels within the fraction of an octave centred on its frequency; without
        /// smoothing (or a chirp), the levels as they are.
        /// </summary>
        private double[] Smoothed(double[] frequencies, double[] levels)
        {
            double octaves;
            switch (RunChirp?.OctaveSmoothing.Value ?? OctaveSmoothingType.None)
            {
                case OctaveSmoothingType.Octave24: octaves = 1.0 / 24; break;
                case OctaveSmoothingType.Octave12: octaves = 1.0 / 12; break;
                case OctaveSmoothingType.Octave9: octaves = 1.0 / 9; break;
                case OctaveSmoothingType.Octave6: octaves = 1.0 / 6; break;
                case OctaveSmoothingType.Octave3:
                case OctaveSmoothingType.Thirds: octaves = 1.0 / 3; break;
                case OctaveSmoothingType.Octave1: octaves = 1; break;
                default: return levels;
            }
            double half = Math.Pow(2, octaves / 2);
            return frequencies.Select(f => Math.Sqrt(Enumerable.Range(0, levels.Length)
                .Where(i => frequencies[i] >= f / half && frequencies[i] <= f * half).Average(i => levels[i] * levels[i]))).ToArray();
        }
    }
}
