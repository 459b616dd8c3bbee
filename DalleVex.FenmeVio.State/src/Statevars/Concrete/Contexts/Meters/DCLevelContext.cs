/*
 * Binds the DC level meter to a square-wave generator and acquisition timing settings, each a new
 * instance per context.
 */
using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a DC level meter.</summary>
    [MeasurementContext(MeasurementType.DCLevel)]
    public class DCLevelContext : MeasurementContextKind<SquareGeneratorKind, AcquisitionTimingSettingsKind>
    {
        public DCLevelContext()
            : base(new SquareGeneratorKind(), new AcquisitionTimingSettingsKind())
        {
        }
    }
}
