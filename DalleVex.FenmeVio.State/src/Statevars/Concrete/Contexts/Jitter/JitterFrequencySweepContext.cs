using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The context of a jitter frequency sweep: the square wave generator plays while the jitter
    /// generator steps the jitter frequency through its sweep; readings may take their phase
    /// against an input or the generator (<see cref="PhaseRefChannel"/>).
    /// </summary>
    [MeasurementContext(MeasurementType.JitterFrequencySweep)]
    public class JitterFrequencySweepContext : MeasurementContextKind<SquareGeneratorKind, JitterFrequencySweepSettingsKind>, ISettlingInfo
    {
        public JitterFrequencySweepContext()
            : base(new SquareGeneratorKind(), new JitterFrequencySweepSettingsKind())
        {
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.Level, SettlingParametersType.ThdN, SettlingParametersType.Phase));
            PhaseRefChannel = Add(new IntKind("PhaseRefChannel", 0, 0, null, "Channel"));
            GeneratorActive.SetActiveRule(ActiveRuleType.Normal, () => Generator.On.Value, Generator.On);
            AddMeasurementFilters();
        }

        public SettlingParamsCollectionKind Settling { get; }

        public IEnumerable<SettlingItem> SettlingItems
        {
            get { return Settling.Items; }
        }

        /// <summary>The input the phase readings are taken against (the generator is one choice).</summary>
        public IntKind PhaseRefChannel { get; }

        public override NestedSweepSettingsKind NestedSweepSettings
        {
            get { return Settings.NestedSweepSettings; }
        }
    }

    /// <summary>The settings of a jitter frequency sweep: the jitter generator, the frequencies it steps through and the nested sweep.</summary>
    public class JitterFrequencySweepSettingsKind : MeasurementSettingsKind
    {
        public JitterFrequencySweepSettingsKind()
        {
            SweepParams = Add(new FrequencySweepParams("JitterFreqSweepParams", 100, 20000, 31));
            JitterSettings = Add(new JitterSettingsKind());
            NestedSweepSettings = Add(new NestedSweepSettingsKind());
        }

        public FrequencySweepParams SweepParams { get; }

        public JitterSettingsKind JitterSettings { get; }

        public NestedSweepSettingsKind NestedSweepSettings { get; }
    }
}
