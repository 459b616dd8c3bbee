using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a transfer function measurement; what it acquires can be recorded to a file.</summary>
    [MeasurementContext(MeasurementType.TransferFunction)]
    public class TransferFunctionContext : MeasurementContextKind<TransferFunctionGeneratorKind, TransferFunctionSettingsKind>
    {
        public TransferFunctionContext()
            : base(new TransferFunctionGeneratorKind(), new TransferFunctionSettingsKind())
        {
            // A recording cannot hold an encoded stream: the transfer function is measured on PCM.
            AddRecordFileSettings(false);
        }

        /// <summary>The measurement is starting while it measures (StartMeasurement).</summary>
        protected override BoolKind StartingKind
        {
            get { return Settings.IsStarting; }
        }

        public override NestedSweepSettingsKind NestedSweepSettings
        {
            get { return Settings.NestedSweepSettings; }
        }
    }
}
