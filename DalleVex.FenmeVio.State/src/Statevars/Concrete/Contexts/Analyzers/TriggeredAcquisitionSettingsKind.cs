using System;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.CustomProcessing;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// What the acquiring analyzers share: how long they acquire, what starts the acquisition, a
    /// delay, the bandwidth, the PDM signal they analyse, an outer sweep and the file the
    /// acquisition is saved to.
    /// </summary>
    public abstract class TriggeredAcquisitionSettingsKind : MeasurementSettingsKind
    {
        protected TriggeredAcquisitionSettingsKind(bool includeLevelTrigger = true, IAPxPropertySetContainer customProcessing = null, string name = "Settings")
            : base(name)
        {
            AcqLengthType = Add(new EnumKind<AcqLengthType>("AcquisitionLengthType", API.AcqLengthType.Auto));
            AcquisitionLengthSamples = Add(new IntKind("AcquisitionLengthSamples", 8192, 1));
            AcquisitionLengthSeconds = Add(new DoubleKind("AcquisitionLengthSeconds", Unit.Seconds, 1, null, 0));
            TriggerType = Add(new EnumKind<TriggerType>("TriggerType", API.TriggerType.FreeRun));
            TriggerInput = Add(new IntKind("TriggerInput", 0, 0, null, "Input"));
            TriggerChannel = Add(new IntKind("TriggerChannel", 0, 0, null, "Channel"));
            LevelTrigger = Add(new LevelTriggerKind());
            TriggerTimeout = Add(new DoubleKind("TriggerTimeout", Unit.Seconds, 30, null, 0));
            UseDelayTime = Add(new BoolKind("UseDelayTime", true));
            DelayTime = Add(new DoubleKind("DelayTime", Unit.Seconds, 0, null, 0));
            DelayFrames = Add(new DoubleKind("DelayFrames", Unit.Count, 0, null, 0));
            AnalogInputBandwidth = Add(new EnumKind<SignalAnalyzerBandwidthType>("AnalogInputBandwidth", SignalAnalyzerBandwidthType.TrackSetup));
            MaxSampleRate = AddTransient(new DoubleKind("MaxSampleRate", Unit.Hertz, double.MaxValue));
            PdmSignalSource = Add(new EnumKind<PdmSignalSource>("PdmSignalSource", API.PdmSignalSource.DecimatedAudio));
            NestedSweepSettings = Add(new NestedSweepSettingsKind());
            RecordFileSettings = Add(new SaveFileSettingsKind());
            if (customProcessing != null)
                CustomProperties = Add(new CustomProcessingPropertySetKind("CustomProperties", customProcessing));
            _includeLevelTrigger = includeLevelTrigger;
            GeneratorTriggerActive = AddTransient(new BoolKind("GeneratorTriggerActive", TriggerType.Value == API.TriggerType.Generator));
            TriggerType.ValueChanged += (s, e) => ChangeBatch.Commit(new ScalarChange(GeneratorTriggerActive, TriggerType.Value == API.TriggerType.Generator));
            foreach (ScalarKind kind in new ScalarKind[] { LevelTrigger.TriggerLevel, LevelTrigger.LevelSlope })
                kind.SetActiveRule(ActiveRuleType.Normal, () => TriggerType.Value == API.TriggerType.Level, TriggerType);
            AcquisitionLengthSamples.SetActiveRule(ActiveRuleType.Normal, () => AcqLengthType.Value == API.AcqLengthType.Samples, AcqLengthType);
            AcquisitionLengthSeconds.SetActiveRule(ActiveRuleType.Normal, () => AcqLengthType.Value == API.AcqLengthType.Seconds, AcqLengthType);
            DelayTime.SetActiveRule(ActiveRuleType.Normal, () => UseDelayTime.Value, UseDelayTime);
            DelayFrames.SetActiveRule(ActiveRuleType.Normal, () => !UseDelayTime.Value, UseDelayTime);
        }

        public EnumKind<AcqLengthType> AcqLengthType { get; }

        /// <summary>The settings of the custom processing plug-in the acquisition runs, or null without one.</summary>
        public CustomProcessingPropertySetKind CustomProperties { get; }

        public IntKind AcquisitionLengthSamples { get; }

        public DoubleKind AcquisitionLengthSeconds { get; }

        public EnumKind<TriggerType> TriggerType { get; }

        /// <summary>The input the trigger is taken from (0 = the first).</summary>
        public IntKind TriggerInput { get; }

        /// <summary>The channel the trigger is taken from (0 = Ch1).</summary>
        public IntKind TriggerChannel { get; }

        public LevelTriggerKind LevelTrigger { get; }

        /// <summary>How long to wait for the trigger.</summary>
        public DoubleKind TriggerTimeout { get; }

        public BoolKind UseDelayTime { get; }

        public DoubleKind DelayTime { get; }

        /// <summary>The delay in frames of an encoded input.</summary>
        public DoubleKind DelayFrames { get; }

        public EnumKind<SignalAnalyzerBandwidthType> AnalogInputBandwidth { get; }

        /// <summary>
        /// The highest sample rate the inputs run at, which bounds the bandwidths offered; the
        /// setup keeps it (no bound until then).
        /// </summary>
        public DoubleKind MaxSampleRate { get; }

        public EnumKind<PdmSignalSource> PdmSignalSource { get; }

        public NestedSweepSettingsKind NestedSweepSettings { get; }

        public SaveFileSettingsKind RecordFileSettings { get; }

        private readonly bool _includeLevelTrigger;

        /// <summary>Whether the acquisition starts with the generator's signal.</summary>
        public BoolKind GeneratorTriggerActive { get; }

        /// <summary>Whether the trigger can be a level on an input.</summary>
        public bool IncludeLevelTrigger
        {
            get { return _includeLevelTrigger; }
        }

        /// <summary>Whether the acquisition length can be set as <paramref name="type"/>.</summary>
        public bool IncludeAcqLenType(AcqLengthType type)
        {
            return Enum.IsDefined(typeof(AcqLengthType), type);
        }
    }
}
