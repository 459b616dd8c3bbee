using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The settings of a digital error rate measurement: how long it counts.</summary>
    public class DigitalErrorRateSettingsKind : MeasurementSettingsKind
    {
        public DigitalErrorRateSettingsKind()
        {
            Duration = Add(new DoubleKind("Duration", Unit.Seconds, 1, null, 0));
        }

        public DoubleKind Duration { get; }
    }
}
