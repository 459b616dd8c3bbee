using System;
using System.Collections.Generic;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The context of a VDD ramp measurement.</summary>
    [MeasurementContext(MeasurementType.VddRamp)]
    public class VddRampContext : MeasurementContextKind<VddRampSettingsKind>
    {
        public VddRampContext()
            : base(new VddRampSettingsKind())
        {
        }

        /// <summary>The run acquires the ramp and the extra acquisition time after it.</summary>
        protected override double AcquisitionTime
        {
            get { return Settings.RampTime.Value + Settings.ExtraAcquisitionTime.Value; }
        }

        /// <summary>
        /// The supply's ramp, played on every output in place of a generator: from the start level,
        /// straight to the stop level over the ramp time, then the stop level for the extra
        /// acquisition time (the whole acquisition, whatever <paramref name="length"/>).
        /// </summary>
        protected override double[] SupplySamples(int length, double? frequency)
        {
            double start = Settings.StartLevel.Value, stop = Settings.StopLevel.Value, ramp = Settings.RampTime.Value;
            double rate = RunRate;
            return Enumerable.Range(0, (int)Math.Round(AcquisitionTime * rate))
                .Select(n => n / rate < ramp ? start + (stop - start) * n / rate / ramp : stop).ToArray();
        }
    }
}
