using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The context of a jitter level sweep: the square wave generator plays while the jitter
    /// generator steps the jitter's peak level (in seconds or UI) through its sweep; a notch
    /// filter may be tuned to the jitter generator's frequency.
    /// </summary>
    [MeasurementContext(MeasurementType.JitterLevelSweep)]
    public class JitterLevelSweepContext : MeasurementContextKind<SquareGeneratorKind, JitterLevelSweepSettingsKind>, ISettlingInfo
    {
        public JitterLevelSweepContext()
            : base(new SquareGeneratorKind(), new JitterLevelSweepSettingsKind())
        {
            Settling = Add(new SettlingParamsCollectionKind(SettlingParametersType.Level, SettlingParametersType.ThdN));
            JitterSettings = Add(new JitterSettingsKind());
            SweepParams = Add(new LevelSweepParams("JitterSweepParams", 1e-9, 1e-6, 31, SweepStepType.Log, Unit.JitterSeconds));
            NestedSweep = Add(new NestedSweepSettingsKind());
            GeneratorActive.SetActiveRule(ActiveRuleType.Normal, () => Generator.On.Value, Generator.On);
            AddMeasurementFilters();
        }

        public SettlingParamsCollectionKind Settling { get; }

        public IEnumerable<SettlingItem> SettlingItems
        {
            get { return Settling.Items; }
        }

        public JitterSettingsKind JitterSettings { get; }

        /// <summary>The peak levels the jitter steps through.</summary>
        public LevelSweepParams SweepParams { get; }

        private NestedSweepSettingsKind NestedSweep { get; }

        public override NestedSweepSettingsKind NestedSweepSettings
        {
            get { return NestedSweep; }
        }

        /// <summary>The notch filter's tuning (its settings hold it).</summary>
        public FilterTuningKind FilterTuning
        {
            get { return Settings.FilterTuning; }
        }
    }

    /// <summary>The settings of a jitter level sweep: the notch filter's tuning, which may follow the jitter generator.</summary>
    public class JitterLevelSweepSettingsKind : MeasurementSettingsKind
    {
        public JitterLevelSweepSettingsKind()
        {
            FilterTuning = Add(new FilterTuningKind("FilterTuning", FilterTuningType.GeneratorFrequency, true));
        }

        public FilterTuningKind FilterTuning { get; }
    }
}
