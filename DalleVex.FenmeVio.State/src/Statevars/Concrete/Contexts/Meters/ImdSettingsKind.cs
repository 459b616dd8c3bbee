/*
 * Adds one child to the IMD meter settings, the measurement mode, which starts at d23.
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
    /// <summary>The settings of an IMD meter: which products it reads.</summary>
    public class ImdSettingsKind : MeasurementSettingsKind
    {
        public ImdSettingsKind()
        {
            MeasurementMode = Add(new EnumKind<IMDMode>("MeasurementMode", IMDMode.d23));
        }

        public EnumKind<IMDMode> MeasurementMode { get; }
    }
}
