using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a TEDS data reading.</summary>
    [MeasurementContext(MeasurementType.TedsData)]
    public class TedsContext : MeasurementContextKind<TedsSettingsKind>
    {
        public TedsContext()
            : base(new TedsSettingsKind())
        {
        }
    }
}
