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
    /// <summary>The context of a noise recorder.</summary>
    [MeasurementContext(MeasurementType.NoiseRecorder)]
    public class NoiseRecorderContext : MeasurementContextKind<SquareGeneratorKind, NoiseRecorderSettingsKind>
    {
        public NoiseRecorderContext()
            : base(new SquareGeneratorKind(), new NoiseRecorderSettingsKind())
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
    }
}
