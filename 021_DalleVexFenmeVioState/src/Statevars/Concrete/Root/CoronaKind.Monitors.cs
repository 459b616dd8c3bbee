namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class CoronaKind
    {
        /// <summary>The analog sine generator that runs beside the measurements.</summary>
        public AnalogOutputMonitorKind AnalogOutputMonitor { get; } = new AnalogOutputMonitorKind();

        /// <summary>The PDM interface's monitor.</summary>
        public PdmMonitorKind PdmMonitor { get; } = new PdmMonitorKind();

        /// <summary>The 16-channel PDM interface's monitor.</summary>
        public Pdm16MonitorKind Pdm16Monitor { get; } = new Pdm16MonitorKind();
    }
}
