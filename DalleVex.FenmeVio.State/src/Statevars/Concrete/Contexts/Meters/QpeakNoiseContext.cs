/*
 * Binds the quasi-peak noise meter to a square-wave generator and acquisition timing settings,
 * with no filters or settling added.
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
    /// <summary>The context of a quasi-peak noise meter.</summary>
    [MeasurementContext(MeasurementType.QpeakNoise)]
    public class QpeakNoiseContext : MeasurementContextKind<SquareGeneratorKind, AcquisitionTimingSettingsKind>
    {
        public QpeakNoiseContext()
            : base(new SquareGeneratorKind(), new AcquisitionTimingSettingsKind())
        {
        }
    }
}
