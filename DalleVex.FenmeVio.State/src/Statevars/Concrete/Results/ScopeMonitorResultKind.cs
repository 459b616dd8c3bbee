using DalleVex.API;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results
{
    /// <summary>
    /// The waveform a scope monitor shows of one input, with its scrolling time axis: how many
    /// cycles of the signal it shows (3) and how it shows the residual left after the fundamental
    /// is taken out (not at all).
    /// </summary>
    public class ScopeMonitorResultKind : DataResultConfigKind
    {
        public ScopeMonitorResultKind(MeasurementResultType resultType, int inputIndex = 0)
            : base(resultType, inputIndex)
        {
            Graph.XAxis.ToggleRefresh.Value = true;
            ResidualDisplay = Add(new EnumKind<ResidualDisplay>("ResidualDisplay", API.ResidualDisplay.None));
            Cycles = Add(new IntKind("Cycles", 3, 1));
        }

        public EnumKind<ResidualDisplay> ResidualDisplay { get; }

        /// <summary>How many cycles of the signal the waveform shows.</summary>
        public IntKind Cycles { get; }
    }
}
