using System;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// A digital error rate's run: the inputs are acquired block after block (a tenth of a second
    /// each) over the measurement's duration, and each received word (24 bits) that differs from
    /// the word the generator plays on the channel at that sample is an error.
    /// </summary>
    public abstract partial class MeasurementContextKind
    {
        private OmDataChannelCollection _countedInput;
        private int[][] _blockErrors;

        /// <summary>
        /// An error result's data: per channel the average error rate (errors a second) or the
        /// total errors; over time, each block's error rate or the errors counted up to it. Null
        /// for a result that reads no errors.
        /// </summary>
        protected Data ErrorReadings(ResultKindBase result, OmDataChannelCollection input, OmDataChannelCollectionList held, int index, double duration)
        {
            AxisDataType axis = result.ResultType.DataAxis;
            if (axis != AxisDataType.ErrorRate && axis != AxisDataType.Errors)
                return null;
            const double interval = RunSampleCount / RunSampleRate;
            if (!ReferenceEquals(_countedInput, input))
            {
                _blockErrors = Record(input, interval, Math.Max(1, (int)Math.Floor(duration / interval + 1e-9))).Select(b => CountErrors(b)).ToArray();
                _countedInput = input;
            }
            int[] channels = Enumerable.Range(0, input.ChannelCount).ToArray();
            if (result.ResultType.DisplayType == ResultDisplayType.Meter)
            {
                double[] totals = channels.Select(ch => (double)_blockErrors.Sum(b => b[ch])).ToArray();
                double seconds = _blockErrors.Length * interval;
                return new OmMeterDataChannelCollection(input.ChannelNames, Unit.Count, axis == AxisDataType.ErrorRate ? totals.Select(t => t / seconds).ToArray() : totals, input.EndTime);
            }
            double[] time = Enumerable.Range(0, _blockErrors.Length).Select(i => i * interval).ToArray();
            OmDataArray[] arrays = channels.Select(ch => new OmDataArray(time, axis == AxisDataType.ErrorRate
                ? _blockErrors.Select(b => b[ch] / interval).ToArray()
                : _blockErrors.Select((b, i) => (double)_blockErrors.Take(i + 1).Sum(c => c[ch])).ToArray())).ToArray();
            return Waveform(new OmDataChannelCollection(input.ChannelNames, arrays, input.XUnit, Unit.Count, input.EndTime, double.NaN, DataType.Measured), held, index);
        }

        /// <summary>
        /// The errors of each channel of a block against what the generator plays, or against the
        /// outputs <paramref name="sent"/> where given (played over and over, as the instrument plays them).
        /// </summary>
        protected int[] CountErrors(OmDataChannelCollection block, double[][] sent = null)
        {
            sent = sent ?? GeneratorOutputs(block.MaxDataLength);
            return Enumerable.Range(0, block.ChannelCount).Select(ch =>
            {
                double[] received = block[ch].YValues.ToArray();
                return received.Where((v, n) => Word(v) != Word(ch < sent.Length && sent[ch].Length > 0 ? sent[ch][n % sent[ch].Length] : 0)).Count();
            }).ToArray();
        }

        /// <summary>A sample as the 24-bit word it is carried in (full scale 2^23).</summary>
        internal static long Word(double sample)
        {
            return (long)Math.Round(sample * 8388608);
        }
    }
}
