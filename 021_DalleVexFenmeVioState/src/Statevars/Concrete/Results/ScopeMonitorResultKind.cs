using DalleVex.API;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>The waveform a scope monitor shows of one input, with its scrolling time axis.</summary>
    public class ScopeMonitorResultKind : DataResultConfigKind
    {
        public ScopeMonitorResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            Graph.XAxis.ToggleRefresh.Value = true;
        }
    }
}
