using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a common mode rejection measurement after IEC 60268.</summary>
    [MeasurementContext(MeasurementType.CmrrIec)]
    public class CmrrIecMeasurementContext : CmrrMeasurementContextBase
    {
        public CmrrIecMeasurementContext()
        {
        }
    }
}
