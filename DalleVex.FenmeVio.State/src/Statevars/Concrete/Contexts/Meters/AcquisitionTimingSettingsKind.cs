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
    /// The settings of a measurement that waits, then acquires for a time: a DC level or noise
    /// reading.
    /// </summary>
    public class AcquisitionTimingSettingsKind : MeasurementSettingsKind
    {
        public AcquisitionTimingSettingsKind()
        {
            DelayTime = Add(new DoubleKind("DelayTime", Unit.Seconds, 0.1, null, 0));
            AcquisitionTime = Add(new DoubleKind("AcquisitionTime", Unit.Seconds, 0.333, null, 0));
        }

        /// <summary>How long to wait before acquiring.</summary>
        public DoubleKind DelayTime { get; }

        /// <summary>How long to acquire.</summary>
        public DoubleKind AcquisitionTime { get; }
    }
}
