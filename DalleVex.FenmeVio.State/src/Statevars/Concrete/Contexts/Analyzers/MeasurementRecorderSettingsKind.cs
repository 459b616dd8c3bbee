using System.Collections.Generic;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The settings of a measurement recorder: how it reads, what starts it, the filters it reads
    /// through and the channels its phase is read against.
    /// </summary>
    public class MeasurementRecorderSettingsKind : MeasurementSettingsKind
    {
        public MeasurementRecorderSettingsKind()
        {
            RecorderSettings = Add(new RecorderSettingsKind());
            TriggerType = Add(new EnumKind<TriggerType>("TriggerType", API.TriggerType.FreeRun));
            TriggerInput = Add(new IntKind("TriggerInput", 0, 0, null, "Input"));
            TriggerChannel = Add(new IntKind("TriggerChannel", 0, 0, null, "Channel"));
            LevelTrigger = Add(new LevelTriggerKind());
            TriggerTimeout = Add(new DoubleKind("TriggerTimeout", Unit.Seconds, 30, null, 0));
            StopOnUnlock = Add(new BoolKind("StopOnUnlock"));
            Selectivity = Add(new EnumKind<BandpassSelectivityType>("Selectivity", BandpassSelectivityType.Octave24));
            RectangularBandMinFreq = Add(new DoubleKind("RectangularBandMinFreq", Unit.Hertz, 20, null, 0));
            RectangularBandMaxFreq = Add(new DoubleKind("RectangularBandMaxFreq", Unit.Hertz, 20000, null, 0));
            FilterTuning = Add(new FilterTuningKind("FilterTuning"));
            NotchFilterTuning = Add(new FilterTuningKind("NotchFilterTuning"));
            PhaseRefChannels = Add(new LookupArrayKind<IntKind, IIntKind_ReadWrite>("PhaseRefChannels", 2, (n, i) => new IntKind(n, 0, 0, null, "Channel")));
            AnalogInputBandwidth = Add(new EnumKind<SignalAnalyzerBandwidthType>("AnalogInputBandwidth", SignalAnalyzerBandwidthType.TrackSetup));
            MaxAnalogInputBandwidth = AddTransient(new DoubleKind("MaxAnalogInputBandwidth", Unit.Hertz, double.MaxValue));
            GeneratorTriggerActive = AddTransient(new BoolKind("GeneratorTriggerActive", TriggerType.Value == API.TriggerType.Generator));
            TriggerType.ValueChanged += (s, e) => ChangeBatch.Commit(new ScalarChange(GeneratorTriggerActive, TriggerType.Value == API.TriggerType.Generator));
            foreach (ScalarKind kind in new ScalarKind[] { LevelTrigger.TriggerLevel, LevelTrigger.LevelSlope })
                kind.SetActiveRule(ActiveRuleType.Normal, () => TriggerType.Value == API.TriggerType.Level, TriggerType);
        }

        public RecorderSettingsKind RecorderSettings { get; }

        public EnumKind<TriggerType> TriggerType { get; }

        /// <summary>The input the trigger is taken from (0 = the first).</summary>
        public IntKind TriggerInput { get; }

        /// <summary>The channel the trigger is taken from (0 = Ch1).</summary>
        public IntKind TriggerChannel { get; }

        public LevelTriggerKind LevelTrigger { get; }

        /// <summary>How long to wait for the trigger.</summary>
        public DoubleKind TriggerTimeout { get; }

        /// <summary>Whether the recording stops when a digital input loses lock.</summary>
        public BoolKind StopOnUnlock { get; }

        public EnumKind<BandpassSelectivityType> Selectivity { get; }

        public DoubleKind RectangularBandMinFreq { get; }

        public DoubleKind RectangularBandMaxFreq { get; }

        public FilterTuningKind FilterTuning { get; }

        public FilterTuningKind NotchFilterTuning { get; }

        /// <summary>The channel each input\'s phase is read against (0 = Ch1).</summary>
        public LookupArrayKind<IntKind, IIntKind_ReadWrite> PhaseRefChannels { get; }

        public EnumKind<SignalAnalyzerBandwidthType> AnalogInputBandwidth { get; }

        /// <summary>
        /// The highest sample rate the inputs run at, which bounds the bandwidths offered; the
        /// setup keeps it (no bound until then).
        /// </summary>
        public DoubleKind MaxAnalogInputBandwidth { get; }

        /// <summary>Whether the acquisition starts with the generator's signal.</summary>
        public BoolKind GeneratorTriggerActive { get; }

        /// <summary>Whether the trigger can be a level on an input.</summary>
        public bool IncludeLevelTrigger
        {
            get { return true; }
        }
    }
}
