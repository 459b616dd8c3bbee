using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// A PDM monitor: the supply it gives the microphone (3.3 V, off) and the receive bit clock it
    /// drives (3.072 MHz, off). The 16-channel interface's monitor is this alone (element
    /// PdmMonitor16).
    /// </summary>
    [KindTag("PdmMonitor16")]
    public class Pdm16MonitorKind : ContainerKind
    {
        public Pdm16MonitorKind()
            : this("PdmMonitor16")
        {
        }

        protected Pdm16MonitorKind(string name)
            : base(name)
        {
            VddLevel = Add(new DoubleKind("VddLevel", Unit.VoltDc, 3.3, Add(new EnumKind<Unit>("VddUnit", Unit.VoltDc)), 0));
            VddOn = Add(new BoolKind("VddOn"));
            RxBitClkRate = Add(new DoubleKind("RxBitClkRate", Unit.Hertz, 3072000, Add(new EnumKind<Unit>("RxBitClkRateDisplayUnit", Unit.Hertz)), 0));
            RxBitClkOn = Add(new BoolKind("RxBitClkOn"));
        }

        public DoubleKind VddLevel { get; }

        public BoolKind VddOn { get; }

        public DoubleKind RxBitClkRate { get; }

        public BoolKind RxBitClkOn { get; }
    }
}
