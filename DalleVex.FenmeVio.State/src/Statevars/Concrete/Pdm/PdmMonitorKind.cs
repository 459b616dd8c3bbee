using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The PDM monitor: supply and receive bit clock, watching for a control code the microphone
    /// receives (its value and count, edge, bit order; whether it was seen is running state), and
    /// the codes it sends.
    /// </summary>
    [KindTag("PdmMonitor")]
    public class PdmMonitorKind : Pdm16MonitorKind
    {
        public PdmMonitorKind()
            : base("PdmMonitor")
        {
            MonitorControlCode = Add(new BoolKind("MonitorControlCode"));
            ControlCodeMsbFirst = Add(new BoolKind("ControlCodeMsbFirst", true));
            ControlCodeValue = Add(new IntKind("ControlCodeValue", 0, 0, byte.MaxValue));
            ControlCodeCount = Add(new IntKind("ControlCodeCount", 1, 1, short.MaxValue));
            ControlCodeReceiveEdge = Add(new EnumKind<PdmControlCodeEdge>("ControlCodesEdge", PdmControlCodeEdge.Both));
            OutputControlCodes = Add(new PdmOutputControlCodesKind());
            ControlCodeObserved = AddTransient(new BoolKind("ControlCodeObserved"));
        }

        /// <summary>Whether the monitor watches for the control code.</summary>
        public BoolKind MonitorControlCode { get; }

        public BoolKind ControlCodeMsbFirst { get; }

        public IntKind ControlCodeValue { get; }

        public IntKind ControlCodeCount { get; }

        public EnumKind<PdmControlCodeEdge> ControlCodeReceiveEdge { get; }

        public PdmOutputControlCodesKind OutputControlCodes { get; }

        /// <summary>Whether the watched code was seen.</summary>
        public BoolKind ControlCodeObserved { get; }
    }
}
