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
    /// The settings of a VDD ramp: the supply ramps from a start to a stop level in a time, and the
    /// acquisition runs on a little longer.
    /// </summary>
    public class VddRampSettingsKind : MeasurementSettingsKind
    {
        public VddRampSettingsKind()
        {
            StartLevel = Add(new DoubleKind("StartLevel", Unit.VoltDc, 0, null, 0));
            StopLevel = Add(new DoubleKind("StopLevel", Unit.VoltDc, 1.8, null, 0));
            RampTime = Add(new DoubleKind("RampTime", Unit.Seconds, 0.1, null, 0));
            ExtraAcquisitionTime = Add(new DoubleKind("ExtraAcquisitionTime", Unit.Seconds, 0.1, null, 0));
        }

        public DoubleKind StartLevel { get; }

        public DoubleKind StopLevel { get; }

        public DoubleKind RampTime { get; }

        /// <summary>How long to acquire after the ramp.</summary>
        public DoubleKind ExtraAcquisitionTime { get; }
    }
}
