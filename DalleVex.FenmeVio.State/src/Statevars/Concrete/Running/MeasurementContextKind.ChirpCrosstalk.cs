using System;
using System.Linq;
using System.Numerics;
using DalleVex.API;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Processing.Transforms;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The crosstalk of a chirp measurement whose settings choose a high-accuracy crosstalk type:
    /// beside its chirp on every enabled output, the run plays it once for each output channel,
    /// on that channel alone (one channel driven) or on the enabled outputs but it (one channel
    /// undriven). Crosstalk is an input's response against a driven channel's in the same
    /// acquisition, at the chirp's bins, as the stepped crosstalk reads it against the driven
    /// channel's level; the acquired crosstalk waveform is what was acquired with the source
    /// channel driven, or each channel's own samples while it was undriven.
    /// </summary>
    public abstract partial class MeasurementContextKind
    {
        /// <summary>The crosstalk acquisitions of the running chirp measurement, one an output channel (see the class); null while none is made (crosstalk off, files analyzed).</summary>
        private OmDataChannelCollection[] _crosstalkAcquisitions;

        /// <summary>The chirp's crosstalk type while it drives one channel, or all but one, in turn; null for none or another type.</summary>
        private ChirpCrosstalkType? HighAccuracyCrosstalk
        {
            get
            {
                ChirpCrosstalkType? type = RunChirp?.CrosstalkType.Value;
                return type == ChirpCrosstalkType.HighAccuracyOneChannelDriven || type == ChirpCrosstalkType.HighAccuracyOneChannelUndriven ? type : null;
            }
        }

        /// <summary>Acquires the chirp once for each of <paramref name="outputs"/>' channels, with it driven alone or left undriven as the crosstalk type says; null for a run that reads no crosstalk.</summary>
        private OmDataChannelCollection[] AcquireChirpCrosstalk(double[][] outputs, double rate)
        {
            ChirpCrosstalkType? type = HighAccuracyCrosstalk;
            if (type == null)
                return null;
            bool driven = type == ChirpCrosstalkType.HighAccuracyOneChannelDriven;
            return Enumerable.Range(0, outputs.Length).Select(channel =>
                Acquire(outputs.Select((o, ch) => (ch == channel) == driven ? o : new double[o.Length]).ToArray(), rate, RunLength)).ToArray();
        }

        /// <summary>Whether <paramref name="result"/> is the one-channel-driven kind of a chirp's crosstalk result (else the undriven), and its source channel.</summary>
        private static bool DrivenCrosstalk(ResultKindBase result, out int source)
        {
            source = (result as CrossTalkOneKind)?.SourceCh.Value ?? (result as CrosstalkAcquiredWaveformKind)?.SourceCh.Value ?? 0;
            return result.ResultType.Equals(MeasurementResultType.CrosstalkOneChannelDriven) || result.ResultType.Equals(MeasurementResultType.AcquiredCrosstalkWaveformOneChannelDriven);
        }

        /// <summary>
        /// A chirp's crosstalk over frequency on each input: with one channel driven, against the
        /// result's source channel (NaN on it); with one undriven, each input while it was
        /// undriven against the first output driven then. Null where the run read none of this
        /// result's type.
        /// </summary>
        private OmDataChannelCollection ChirpCrosstalk(ResultKindBase result, ChirpBaseSettingsKind chirp, OmDataChannelCollection input, int index)
        {
            OmDataChannelCollection[] acquisitions = _crosstalkAcquisitions;
            bool driven = DrivenCrosstalk(result, out int source);
            if (acquisitions == null || driven != (HighAccuracyCrosstalk == ChirpCrosstalkType.HighAccuracyOneChannelDriven))
                return null;
            double rate = RateOf(input);
            Complex[] stimulus = Fft.Transform(RunStimulus);
            int n = stimulus.Length;
            int[] bins = ChirpBins(ChirpBand(chirp, stimulus, rate));
            double[] f = bins.Select(k => k * rate / n).ToArray();
            OmDataArray[] arrays = Enumerable.Range(0, input.ChannelCount).Select(ch =>
            {
                int taken = driven ? source : ch;
                int reference = driven ? source : Enumerable.Range(0, acquisitions.Length).Where(o => o != ch && chirp.Generator.IsChannelOutput(o)).DefaultIfEmpty(-1).First();
                if (taken >= acquisitions.Length || reference < 0 || reference == ch || reference >= input.ChannelCount)
                    return new OmDataArray(f, f.Select(v => double.NaN).ToArray());
                Complex[][] heard = Transforms(acquisitions[taken], n);
                return new OmDataArray(f, bins.Select(k => heard[ch][k].Magnitude / heard[reference][k].Magnitude).ToArray());
            }).ToArray();
            return new OmDataChannelCollection(input.ChannelNames, arrays, AxisUnit(result, true), AxisUnit(result, false), input.EndTime, double.NaN, DataType.Measured) { DataIndex = index };
        }

        /// <summary>Whether a result is an acquired crosstalk waveform (of one channel driven or undriven).</summary>
        private static bool IsCrosstalkWaveform(MeasurementResultType type)
        {
            return type.Equals(MeasurementResultType.AcquiredCrosstalkWaveformOneChannelDriven) || type.Equals(MeasurementResultType.AcquiredCrosstalkWaveformOneChannelUndriven);
        }

        /// <summary>
        /// An acquired crosstalk waveform: what was acquired with the result's source channel
        /// driven, or each input's samples while it was undriven; null where the run read none of
        /// this result's type.
        /// </summary>
        private OmDataChannelCollection CrosstalkWaveform(ResultKindBase result, OmDataChannelCollection input, int index)
        {
            OmDataChannelCollection[] acquisitions = _crosstalkAcquisitions;
            bool driven = DrivenCrosstalk(result, out int source);
            if (acquisitions == null || driven != (HighAccuracyCrosstalk == ChirpCrosstalkType.HighAccuracyOneChannelDriven))
                return null;
            OmDataArray[] arrays = Enumerable.Range(0, input.ChannelCount).Select(ch =>
            {
                OmDataChannelCollection taken = acquisitions[Math.Min(driven ? source : ch, acquisitions.Length - 1)];
                return ch < taken.ChannelCount ? taken[ch] : new OmDataArray(new double[0], new double[0]);
            }).ToArray();
            return new OmDataChannelCollection(input.ChannelNames, arrays, input.XUnit, input.YUnit, input.EndTime, input.LowFreqMark, DataType.Measured) { DataIndex = index };
        }
    }
}
