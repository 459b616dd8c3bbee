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
    /// The context of an acoustic response measured with a chirp (it can window the impulse
    /// response in time).
    /// </summary>
    [MeasurementContext(MeasurementType.AcousticResponse)]
    public class AcousticResponseContext : ChirpBaseMeasurementKind
    {
        public AcousticResponseContext()
            : base(true)
        {
        }
    }
}
