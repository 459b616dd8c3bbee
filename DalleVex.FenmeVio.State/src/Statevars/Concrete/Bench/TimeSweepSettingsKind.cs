using System;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The bench mode's time recorder (time sweep): the delay before it reads, whether it runs a
    /// fixed time or until it is stopped, how often it reads and whether the readings are
    /// settled, an outer nested sweep, recording the acquisition to a file, what starts it (a
    /// trigger on an input's level, the generator, an external trigger) and its results. The
    /// defaults are those the 4.0 upgrade writes: 0.2 s delay, 32 readings a second, no file.
    /// </summary>
    public class TimeSweepSettingsKind : ContainerKind, ICommandSettings
    {
        public TimeSweepSettingsKind(string name = "TimeSweepSettings")
            : base(name)
        {
            PreSweepDelay = Add(new DoubleKind("PreSweepDelay", Unit.Seconds, 0.2, Add(new EnumKind<Unit>("PreSweepDelayUnit", Unit.Seconds)), 0));
            TimeRecorderSettings = Add(new RecorderSettingsKind("TimeRecorderSettings"));
            TimeSweepMode = Add(new EnumKind<TimeSweepRunMode>("TimeSweepMode", TimeSweepRunMode.Fixed));
            RecordFileSettings = Add(new SaveFileSettingsKind());
            NestedSweepSettings = Add(new NestedSweepSettingsKind());
            ReadingRate = Add(new EnumKind<RecorderReadingRate>("ReadingRate", RecorderReadingRate.ReadingRate_32));
            MakeSettledReadings = Add(new BoolKind("MakeSettledReadings"));
            TriggerType = Add(new EnumKind<TriggerType>("TriggerType", API.TriggerType.FreeRun));
            TriggerInputIndex = Add(new IntKind("TriggerInputIndex", 0, 0, InputSettingsArrayKind.InputCount - 1, "Input"));
            TriggerChannel = Add(new IntKind("TriggerChannel", 0, 0, null, "Channel"));
            LevelTrigger = Add(new LevelTriggerKind());
            TriggerTimeout = Add(new DoubleKind("TriggerTimeout", Unit.Seconds, 30, null, 0));
            ResultList = Add(new ResultsListKind());
            GeneratorTriggerActive = AddTransient(new BoolKind("GeneratorTriggerActive", TriggerType.Value == API.TriggerType.Generator));
            TriggerType.ValueChanged += (s, e) => ChangeBatch.Commit(new ScalarChange(GeneratorTriggerActive, TriggerType.Value == API.TriggerType.Generator));
            IsStartingKind = AddTransient(new BoolKind("IsStarting"));
            IsAnalyzingKind = AddTransient(new BoolKind("IsAnalyzing"));
            StartActiveKind = AddTransient(new BoolKind("StartActive", true));
            AnalyzeActiveKind = AddTransient(new BoolKind("AnalyzeActive", true));
            AvailableKind = AddTransient(new BoolKind("Available", true));
            NoGeneratorKind = AddTransient(new BoolKind("GenerateAvailable"));
            AnalyzeWarningKind = AddTransient(new EnumKind<APWarning>("AnalyzeWarning", APWarning.None));
            EventHandler running = (s, e) => ChangeBatch.Commit(
                new ScalarChange(StartActiveKind, !IsStartingKind.Value && !IsAnalyzingKind.Value),
                new ScalarChange(AnalyzeActiveKind, !IsStartingKind.Value && !IsAnalyzingKind.Value));
            IsStartingKind.ValueChanged += running;
            IsAnalyzingKind.ValueChanged += running;
            foreach (ScalarKind kind in new ScalarKind[] { LevelTrigger.TriggerLevel, LevelTrigger.LevelSlope })
                kind.SetActiveRule(ActiveRuleType.Normal, () => TriggerType.Value == API.TriggerType.Level, TriggerType);
        }

        /// <summary>The wait before the first reading.</summary>
        public DoubleKind PreSweepDelay { get; }

        /// <summary>How long a fixed time sweep runs (its SweepTime).</summary>
        public RecorderSettingsKind TimeRecorderSettings { get; }

        public EnumKind<TimeSweepRunMode> TimeSweepMode { get; }

        public SaveFileSettingsKind RecordFileSettings { get; }

        public NestedSweepSettingsKind NestedSweepSettings { get; }

        public EnumKind<RecorderReadingRate> ReadingRate { get; }

        /// <summary>Whether each reading is a settled one.</summary>
        public BoolKind MakeSettledReadings { get; }

        public EnumKind<TriggerType> TriggerType { get; }

        /// <summary>The input the trigger is taken from (0 = the first).</summary>
        public IntKind TriggerInputIndex { get; }

        /// <summary>The channel the trigger is taken from (0 = Ch1).</summary>
        public IntKind TriggerChannel { get; }

        public LevelTriggerKind LevelTrigger { get; }

        /// <summary>How long to wait for the trigger.</summary>
        public DoubleKind TriggerTimeout { get; }

        /// <summary>The results of the time sweep.</summary>
        public ResultsListKind ResultList { get; }

        /// <summary>Whether the sweep starts with the generator's signal.</summary>
        public BoolKind GeneratorTriggerActive { get; }

        /// <summary>Whether the time sweep runs on the inputs (running state, which the bench mode keeps).</summary>
        public BoolKind IsStartingKind { get; }

        /// <summary>Whether the time sweep runs on files.</summary>
        public BoolKind IsAnalyzingKind { get; }

        private BoolKind StartActiveKind { get; }

        private BoolKind AnalyzeActiveKind { get; }

        private BoolKind AvailableKind { get; }

        /// <summary>The bench mode's time sweep has no generate command of its own.</summary>
        private BoolKind NoGeneratorKind { get; }

        private EnumKind<APWarning> AnalyzeWarningKind { get; }

        IBoolKind_ReadOnly ICommandSettings.StartActive => StartActiveKind;

        IBoolKind_ReadOnly ICommandSettings.StartAvailable => AvailableKind;

        IBoolKind_ReadOnly ICommandSettings.IsStarting => IsStartingKind;

        IBoolKind_ReadOnly ICommandSettings.AnalyzeActive => AnalyzeActiveKind;

        IBoolKind_ReadOnly ICommandSettings.AnalyzeAvailable => AvailableKind;

        IBoolKind_ReadOnly ICommandSettings.IsAnalyzing => IsAnalyzingKind;

        IEnumKind_ReadOnly<APWarning> ICommandSettings.AnalyzeWarning => AnalyzeWarningKind;

        IBoolKind_ReadOnly ICommandSettings.GenerateActive => NoGeneratorKind;

        IBoolKind_ReadOnly ICommandSettings.GenerateAvailable => NoGeneratorKind;

        IBoolKind_ReadOnly ICommandSettings.IsGenerating => NoGeneratorKind;

        /// <summary>Whether the trigger can be a level on an input.</summary>
        public bool IncludeLevelTrigger
        {
            get { return true; }
        }
    }
}
