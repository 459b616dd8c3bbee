using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The trigger connectors: what drives the output trigger and its logic level, and the input
    /// trigger's threshold and the edge it fires on (held as OutputTriggerEdge).
    /// </summary>
    public class TriggerSettingsKind : ContainerKind
    {
        public TriggerSettingsKind(string name = "TriggerSettings")
            : base(name)
        {
            OutputTriggerSource = Add(new EnumKind<TriggerSource>("OutputTriggerSource"));
            OutputTriggerLevel = Add(new DoubleKind("OutputTriggerLevel", Unit.VoltDc, 3.3, null, 0));
            InputTriggerThrshLevel = Add(new DoubleKind("InputTriggerThrshLevel", Unit.VoltDc, 1.5, null, 0));
            OutputTriggerEdge = Add(new EnumKind<TriggerEdge>("OutputTriggerEdge"));
        }

        public EnumKind<TriggerSource> OutputTriggerSource { get; }

        /// <summary>The output trigger's logic level, in volts.</summary>
        public DoubleKind OutputTriggerLevel { get; }

        /// <summary>The input trigger's threshold, in volts.</summary>
        public DoubleKind InputTriggerThrshLevel { get; }

        /// <summary>The edge the input trigger fires on.</summary>
        public EnumKind<TriggerEdge> OutputTriggerEdge { get; }
    }
}
