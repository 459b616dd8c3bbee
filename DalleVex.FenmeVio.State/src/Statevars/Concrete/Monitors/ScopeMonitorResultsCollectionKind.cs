using System;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// What the scope monitor shows of one input: its waveform, and its level, THD+N ratio and
    /// frequency meters. Whether the input is active (it has a connector in the active signal
    /// path) is running state, which the root follows.
    /// </summary>
    [KindTag("ScopeMonitorResultsCollection")]
    public class ScopeMonitorResultsCollectionKind : ContainerKind
    {
        public ScopeMonitorResultsCollectionKind(int inputIndex = 0)
            : base("ScopeMonitorResultsCollection_" + inputIndex)
        {
            InputIndex = inputIndex;
            MonitorWaveformResultConfig = Add(new ScopeMonitorResultKind(MeasurementResultType.ScopeMonitor, inputIndex));
            LevelMeter = Add(new MeterKind(MeasurementResultType.LevelMeter, inputIndex));
            ThdNRatioMeter = Add(new MeterKind(MeasurementResultType.ThdNRatioMeter, inputIndex));
            FrequencyMeter = Add(new MeterKind(MeasurementResultType.FrequencyMeter, inputIndex));
            IsActive = AddTransient(new BoolKind("IsActive", inputIndex == 0));
            foreach (ResultKindBase result in new ResultKindBase[] { MonitorWaveformResultConfig, LevelMeter, ThdNRatioMeter, FrequencyMeter })
                result.Data.ValueChanged += (s, e) => DataChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Raised after a reading of the waveform or of a meter came in.</summary>
        public event EventHandler DataChanged;

        /// <summary>The input (0 the first) the results are of.</summary>
        public int InputIndex { get; }

        public ScopeMonitorResultKind MonitorWaveformResultConfig { get; }

        public MeterKind LevelMeter { get; }

        public MeterKind ThdNRatioMeter { get; }

        public MeterKind FrequencyMeter { get; }

        /// <summary>Whether the input has a connector in the active signal path.</summary>
        public BoolKind IsActive { get; }
    }
}
