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
    public class TransferFunctionContext : MeasurementContextKind<SquareGeneratorKind, TransferFunctionSettingsKind>
    {
        public TransferFunctionContext()
            : base(new SquareGeneratorKind(), new TransferFunctionSettingsKind())
        {
            RecordFileSettings = Add(new SaveFileSettingsKind());
        }

        public SaveFileSettingsKind RecordFileSettings { get; }

        /// <summary>Whether the recording can hold an encoded stream: it cannot, the transfer function is measured on PCM.</summary>
        public bool AllowEncodedRecordings
        {
            get { return false; }
        }

        public override NestedSweepSettingsKind NestedSweepSettings
        {
            get { return Settings.NestedSweepSettings; }
        }
    }
}
