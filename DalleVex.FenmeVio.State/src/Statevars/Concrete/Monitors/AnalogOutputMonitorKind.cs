using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>The project's analog output monitor: the analog sine generator's settings, and whether it is on (running state).</summary>
    public class AnalogOutputMonitorKind : AnalogOutputMonitorSettingsKind
    {
        public AnalogOutputMonitorKind()
            : base("AnalogOutputMonitor")
        {
            On = AddTransient(new BoolKind("On"));
        }

        public BoolKind On { get; }
    }
}
