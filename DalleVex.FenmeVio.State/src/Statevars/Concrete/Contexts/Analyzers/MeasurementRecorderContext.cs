using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a measurement recorder.</summary>
    [MeasurementContext(MeasurementType.MeasurementRecorder)]
    public class MeasurementRecorderContext : MeasurementContextKind<SquareGeneratorKind, MeasurementRecorderSettingsKind>
    {
        public MeasurementRecorderContext()
            : base(new SquareGeneratorKind(), new MeasurementRecorderSettingsKind())
        {
            // A recorder saves what the inputs carry, an encoded stream too (as the bench mode's recorder).
            AddRecordFileSettings(true);
            AddMeasurementFilters();
        }

        /// <summary>A result over time holds the recorder's readings at its reading rate (<see cref="MeasurementContextKind.RecordedReadings"/>).</summary>
        protected override Data ComputeOwnResult(ResultKindBase result, OmDataChannelCollection input, OmDataChannelCollectionList held, int index)
        {
            return RecordedReadings(result, input, held, index, Settings.RecorderSettings) ?? base.ComputeOwnResult(result, input, held, index);
        }

        /// <summary>A phase reading is against the channel the result's input takes its phase against (<see cref="MeasurementRecorderSettingsKind.PhaseRefChannels"/>).</summary>
        protected internal override ChannelSignal[] ReadingSignals(OmDataChannelCollection input, ResultKindBase result)
        {
            ChannelSignal[] signals = base.ReadingSignals(input, result);
            int reference = Settings.PhaseRefChannels[System.Math.Min(result.InputIndex, Settings.PhaseRefChannels.Length - 1)].Value;
            if (result.ResultType.DataAxis == AxisDataType.Phase && reference < signals.Length)
            {
                foreach (ChannelSignal signal in signals)
                    signal.Reference = signals[reference];
            }
            return signals;
        }
    }
}
