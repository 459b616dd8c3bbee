using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of an impedance and Thiele-Small measurement of a loudspeaker driver.</summary>
    [MeasurementContext(MeasurementType.ImpedanceThieleSmall)]
    public class ImpedanceThieleSmallContext : ChirpBaseMeasurementKind
    {
        public ImpedanceThieleSmallContext()
            : base(false, true, true)
        {
        }
    }
}
