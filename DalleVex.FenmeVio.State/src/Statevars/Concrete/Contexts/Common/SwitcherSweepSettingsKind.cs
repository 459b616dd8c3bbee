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
    /// A sweep of switcher channels: which switcher (output, input or both), which channels (A, B
    /// or both), from what channel to what in what steps, and whether the switcher returns to its
    /// state afterwards.
    /// </summary>
    public class SwitcherSweepSettingsKind : ContainerKind
    {
        public SwitcherSweepSettingsKind(string name = "SwitcherSweepSettings")
            : base(name)
        {
            SwitcherType = Add(new EnumKind<SwitcherSweepType>("SwitcherType", SwitcherSweepType.Output));
            ChannelType = Add(new EnumKind<SwitcherSweepChannelType>("ChannelType", SwitcherSweepChannelType.A));
            ChannelOffset = Add(new IntKind("ChannelOffset", 1, 1));
            Start = Add(new IntKind("Start", 1, 1, 192));
            Stop = Add(new IntKind("Stop", 192, 1, 192));
            StepSize = Add(new IntKind("StepSize", 1, 1));
            ResetState = Add(new BoolKind("ResetState", true));
        }

        public EnumKind<SwitcherSweepType> SwitcherType { get; }

        public EnumKind<SwitcherSweepChannelType> ChannelType { get; }

        public IntKind ChannelOffset { get; }

        public IntKind Start { get; }

        public IntKind Stop { get; }

        public IntKind StepSize { get; }

        public BoolKind ResetState { get; }
    }
}
