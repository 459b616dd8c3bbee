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
    /// How a chirp is acquired: the time acquired after it, and whether the device\'s delay is
    /// found and made up for.
    /// </summary>
    public class ChirpAcquisitionKind : ContainerKind
    {
        public ChirpAcquisitionKind(string name = "ChirpAcquisition")
            : base(name)
        {
            ExtraAcqTime = Add(new DoubleKind("ExtraAcqTime", Unit.Seconds, 0.2, null, 0));
            UseAutoDelayCompensation = Add(new BoolKind("UseAutoDelayCompensation", true));
        }

        /// <summary>The time acquired after the chirp ends.</summary>
        public DoubleKind ExtraAcqTime { get; }

        public BoolKind UseAutoDelayCompensation { get; }
    }
}
