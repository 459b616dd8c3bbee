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
    /// How an acquisition waits for a pilot tone: on which input and channel, above what level, for
    /// how long.
    /// </summary>
    public class PilotToneDetectionKind : ContainerKind
    {
        public PilotToneDetectionKind(string name = "PilotToneDetection")
            : base(name)
        {
            Active = Add(new BoolKind("Active"));
            TriggerInput = Add(new IntKind("TriggerInput", 0, 0, null, "Input"));
            TriggerChannel = Add(new IntKind("TriggerChannel", 0, 0, null, "Channel"));
            Threshold = Add(new LevelTriggerKind("Threshold"));
            Timeout = Add(new DoubleKind("Timeout", Unit.Seconds, 10, null, 0));
        }

        /// <summary>Whether the acquisition waits for a pilot tone.</summary>
        public BoolKind Active { get; }

        public IntKind TriggerInput { get; }

        public IntKind TriggerChannel { get; }

        public LevelTriggerKind Threshold { get; }

        /// <summary>How long to wait for the pilot tone.</summary>
        public DoubleKind Timeout { get; }
    }
}
