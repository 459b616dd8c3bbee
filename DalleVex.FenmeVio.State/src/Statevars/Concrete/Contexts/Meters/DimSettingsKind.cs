/*
 * Adds one child to the DIM measurement settings, the measurement mode, which starts at U1U9.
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
    /// <summary>The settings of a DIM measurement: how it reads the products.</summary>
    public class DimSettingsKind : MeasurementSettingsKind
    {
        public DimSettingsKind()
        {
            MeasurementMode = Add(new EnumKind<DimMode>("MeasurementMode", DimMode.U1U9));
        }

        public EnumKind<DimMode> MeasurementMode { get; }
    }
}
