/*
 * Groups a recorder's reading rate and sweep time into a container named RecorderSettings unless
 * the caller supplies another name.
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
    /// <summary>How a recorder reads: how often, and for how long.</summary>
    public class RecorderSettingsKind : ContainerKind
    {
        public RecorderSettingsKind(string name = "RecorderSettings")
            : base(name)
        {
            // Starts at TenPerSec; SweepTime below starts at 10 seconds.
            ReadingRate = Add(new EnumKind<MeasurementRecorderReadingRate>("ReadingRate", MeasurementRecorderReadingRate.TenPerSec));
            SweepTime = Add(new DoubleKind("SweepTime", Unit.Seconds, 10, null, 0));
        }

        public EnumKind<MeasurementRecorderReadingRate> ReadingRate { get; }

        /// <summary>How long the recording runs.</summary>
        public DoubleKind SweepTime { get; }
    }
}
