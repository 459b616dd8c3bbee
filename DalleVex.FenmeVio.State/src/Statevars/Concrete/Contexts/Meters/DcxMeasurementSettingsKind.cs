/*
 * Adds the DCX reading settings to those of MeasurementSettingsKind: ranges, rate and two times,
 * each in its own child kind.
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
    /// <summary>
    /// The settings of a DCX reading: the voltage and resistance ranges, the reading rate, the
    /// delay and the averaging time.
    /// </summary>
    public class DcxMeasurementSettingsKind : MeasurementSettingsKind
    {
        public DcxMeasurementSettingsKind()
        {
            // Both ranges start at Auto and the rate starts at Slow.
            VoltRange = Add(new EnumKind<DcxVoltRange>("VoltRange", DcxVoltRange.Auto));
            OhmRange = Add(new EnumKind<DcxOhmRange>("OhmRange", DcxOhmRange.Auto));
            Rate = Add(new EnumKind<DcxDmmRate>("Rate", DcxDmmRate.Slow));
            // The delay starts at 0.1 seconds and the averaging time at 0.2 seconds.
            DelayTime = Add(new DoubleKind("DelayTime", Unit.Seconds, 0.1, null, 0));
            AveragingTime = Add(new DoubleKind("AveragingTime", Unit.Seconds, 0.2, null, 0));
        }

        public EnumKind<DcxVoltRange> VoltRange { get; }

        public EnumKind<DcxOhmRange> OhmRange { get; }

        public EnumKind<DcxDmmRate> Rate { get; }

        public DoubleKind DelayTime { get; }

        public DoubleKind AveragingTime { get; }
    }
}
