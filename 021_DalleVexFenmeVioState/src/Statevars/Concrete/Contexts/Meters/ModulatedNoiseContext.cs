using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a modulated noise measurement.</summary>
    [MeasurementContext(MeasurementType.ModulatedNoise)]
    public class ModulatedNoiseContext : MeasurementContextKind<SquareGeneratorKind, ModulatedNoiseSettingsKind>
    {
        public ModulatedNoiseContext()
            : base(new SquareGeneratorKind(), new ModulatedNoiseSettingsKind())
        {
        }
    }
}
