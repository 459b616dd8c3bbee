/*
 * Holds the single setting of an IMD level sweep, the IMD mode, as an enum child whose starting
 * value is d23.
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
    /// <summary>The settings of an IMD level sweep: which products it reads.</summary>
    public class SteppedImdSweepSettingsKind : MeasurementSettingsKind
    {
        public SteppedImdSweepSettingsKind()
        {
            ImdMode = Add(new EnumKind<IMDMode>("ImdMode", IMDMode.d23));
        }

        public EnumKind<IMDMode> ImdMode { get; }
    }
}
