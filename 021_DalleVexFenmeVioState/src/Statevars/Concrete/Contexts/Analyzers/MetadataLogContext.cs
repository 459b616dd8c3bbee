using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a digital metadata recorder.</summary>
    [MeasurementContext(MeasurementType.MetadataRecorder)]
    public class MetadataLogContext : MeasurementContextKind<SquareGeneratorKind, MetadataLogSettingsKind>
    {
        public MetadataLogContext()
            : base(new SquareGeneratorKind(), new MetadataLogSettingsKind())
        {
        }
    }
}
