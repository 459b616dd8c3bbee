/*
 * Gives a metadata recorder's settings one child, SweepTime, held in seconds with a default of 10,
 * added beside what MeasurementSettingsKind already provides.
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
    /// <summary>The settings of a metadata recorder: how long it records.</summary>
    public class MetadataLogSettingsKind : MeasurementSettingsKind
    {
        public MetadataLogSettingsKind()
        {
            SweepTime = Add(new DoubleKind("SweepTime", Unit.Seconds, 10, null, 0));
        }

        public DoubleKind SweepTime { get; }
    }
}
