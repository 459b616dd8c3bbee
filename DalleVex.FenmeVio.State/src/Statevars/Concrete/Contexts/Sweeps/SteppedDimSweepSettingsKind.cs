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
    /// The settings of a DIM level sweep: how it reads the products, and the levels it steps
    /// through.
    /// </summary>
    public class SteppedDimSweepSettingsKind : MeasurementSettingsKind
    {
        public SteppedDimSweepSettingsKind()
        {
            MeasurementMode = Add(new EnumKind<DimMode>("MeasurementMode", DimMode.U1U9));
            SweepParams = Add(new LevelSweepParams());
        }

        public EnumKind<DimMode> MeasurementMode { get; }

        public LevelSweepParams SweepParams { get; }
    }
}
