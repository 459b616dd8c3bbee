using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>What a PDM input and a PDM output have alike: the bit clock's direction, the clock edge data is taken on, and the rate after decimation.</summary>
    public abstract class PdmSettingsKind : ContainerKind
    {
        protected PdmSettingsKind(string name, ClockDirection clockDirection)
            : base(name)
        {
            BitClkDir = Add(new EnumKind<ClockDirection>("ClockDir", clockDirection));
            DataOn = Add(new EnumKind<PdmDataEdge>("DataOn", PdmDataEdge.BothLR));
            DecimatedRate = Add(new DoubleKind("SampleRate", Unit.Hertz, 48000, Add(new EnumKind<Unit>("SampleRateDisplayUnit", Unit.Hertz)), 0));
        }

        public EnumKind<ClockDirection> BitClkDir { get; }

        public EnumKind<PdmDataEdge> DataOn { get; }

        /// <summary>The audio sample rate, after decimation (input) or before interpolation (output).</summary>
        public DoubleKind DecimatedRate { get; }
    }
}
