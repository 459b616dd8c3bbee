namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    public partial class CoronaKind
    {
        /// <summary>The analog sine generator that runs beside the measurements.</summary>
        public AnalogOutputMonitorKind AnalogOutputMonitor { get; } = new AnalogOutputMonitorKind();
    }
}
