/*
 * Binds the noise meter to a square-wave generator and acquisition timing settings, and adds
 * measurement filters.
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
    /// <summary>The context of a noise meter.</summary>
    [MeasurementContext(MeasurementType.Noise)]
    public class NoiseContext : MeasurementContextKind<SquareGeneratorKind, AcquisitionTimingSettingsKind>
    {
        public NoiseContext()
            : base(new SquareGeneratorKind(), new AcquisitionTimingSettingsKind())
        {
            // Adds the filter settings after the base constructor has added the generator and
            // settings.
            AddMeasurementFilters();
        }
    }
}
