using System.Linq;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class SignalPathSetupContext
    {
        /// <summary>
        /// A monitor meter's readings of the first <paramref name="numChs"/> acquired channels of
        /// input <paramref name="inputIndex"/>, in the base unit of <paramref name="axis"/>: of the
        /// whole input (the same on each channel), the errors a second of the words received
        /// against those the generator plays and the level of the interface signal its digital
        /// input receives (<see cref="MeasurementContextKind.InputReading"/>); else each
        /// channel's reading (<see cref="ChannelSignal.Reading"/>): its bits as
        /// <see cref="ActiveDataBits"/> counts them, a level ratio or phase against the channel
        /// the bench mode reads the input against (its PhaseRefChannels; none outside the bench).
        /// </summary>
        internal double[] MonitorReadings(AxisDataType axis, OmDataChannelCollection acquired, int inputIndex, int numChs)
        {
            double? whole = InputReading(axis, acquired, inputIndex, numChs);
            if (whole != null)
                return Enumerable.Repeat(whole.Value, numChs).ToArray();
            double inputRate = axis == AxisDataType.SampleRate || axis == AxisDataType.InputSampleRate ? DigitalInputSampleRate() : double.NaN;
            ChannelSignal[] signals = Enumerable.Range(0, numChs).Select(ch =>
            {
                double[] time = ch < acquired.ChannelCount ? acquired[ch].XValues.ToArray() : new double[0];
                double[] samples = ch < acquired.ChannelCount ? acquired[ch].YValues.ToArray() : new double[0];
                return new ChannelSignal(samples, time.Length > 1 ? 1 / (time[1] - time[0]) : RunSampleRate) { DataBits = ActiveDataBits.Value == ActiveDataBitsType.DataBits, InputSampleRate = inputRate };
            }).ToArray();
            int reference = FindAncestor<BenchModeKind>()?.PhaseRefChannels[inputIndex].Value ?? -1;
            foreach (ChannelSignal signal in signals)
                signal.Reference = reference >= 0 && reference < numChs ? signals[reference] : null;
            return signals.Select(s => s.Reading(axis)).ToArray();
        }

        /// <summary>
        /// The setup's error rate meter reads the errors of its one acquisition (<see cref="MeasurementContextKind.ErrorReadings"/>);
        /// while the bench recorder runs, a result over time holds its readings at its reading rate over its sweep time (<see cref="MeasurementContextKind.RecordedReadings"/>).
        /// </summary>
        protected override Data ComputeOwnResult(ResultKindBase result, OmDataChannelCollection input, OmDataChannelCollectionList held, int index)
        {
            TimeSweepSettingsKind recorder = RunSettings as TimeSweepSettingsKind;
            Data recorded = recorder == null ? null : RecordedReadings(result, input, held, index,
                1.0 / int.Parse(recorder.ReadingRate.Value.ToString().Substring("ReadingRate_".Length)), recorder.TimeRecorderSettings.SweepTime.Value, recorder.RecordFileSettings);
            return recorded ?? ErrorReadings(result, input, held, index, RunSampleCount / RunSampleRate) ?? base.ComputeOwnResult(result, input, held, index);
        }
    }
}
