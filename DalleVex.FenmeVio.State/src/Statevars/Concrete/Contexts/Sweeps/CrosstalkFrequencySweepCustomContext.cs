using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The context of a crosstalk frequency sweep with the driven channels chosen by the
    /// generator's channel settings.
    /// </summary>
    [MeasurementContext(MeasurementType.CrosstalkFrequencySweepCustom)]
    public class CrosstalkFrequencySweepCustomContext : CrosstalkFrequencySweepBaseContext
    {
        public CrosstalkFrequencySweepCustomContext()
        {
        }
    }
}
