using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The scope (time domain) monitor: the waveform and the level, THD+N and frequency meters of
    /// each input, and the input the monitor window shows.
    /// </summary>
    [KindTag("TimeDomainMonitor")]
    public class ScopeMonitorKind : ContainerKind
    {
        public ScopeMonitorKind()
            : base("ScopeMonitor")
        {
            ActiveInput = Add(new IntKind("ActiveInput", 0, 0, InputSettingsArrayKind.InputCount - 1));
            Results = new ScopeMonitorResultsCollectionKind[InputSettingsArrayKind.InputCount];
            for (int i = 0; i < Results.Length; i++)
                Results[i] = Add(new ScopeMonitorResultsCollectionKind(i));
        }

        /// <summary>The input whose meters the monitor shows as selected.</summary>
        public IntKind ActiveInput { get; }

        /// <summary>The results of each input, by input index.</summary>
        public ScopeMonitorResultsCollectionKind[] Results { get; }
    }
}
