using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// The settings of a multitone analyzer: the signal it expects, averaging, the phase reference,
    /// what starts an acquisition (the signal itself, the generator, a level, or free run), and the
    /// frequency correction that follows a signal whose clock differs from the analyzer's.
    /// </summary>
    public class MultitoneContextSettingsKind : MeasurementSettingsKind
    {
        public MultitoneContextSettingsKind()
        {
            MultitoneSettings = Add(new MultitoneSettingsKind());
            Averages = Add(new IntKind("Averages", 1, 1));
            PhaseRefChannel = Add(new IntKind("PhaseRefChannel", 0, 0, null, "Channel"));
            TriggerType = Add(new EnumKind<MultitoneTriggerType>("TriggerType", MultitoneTriggerType.Signal));
            LevelTrigger = Add(new LevelTriggerKind());
            TriggerChannel = Add(new IntKind("TriggerChannel", 0, 0, null, "Channel"));
            TriggerDelay = Add(new DoubleKind("TriggerDelay", Unit.Seconds, 0, null, 0));
            TriggerTimeoutEnabled = Add(new BoolKind("TriggerTimeoutEnabled", true));
            TriggerTimeout = Add(new DoubleKind("TriggerTimeout", Unit.Seconds, 30, null, 0));
            TriggerToneMatchPercent = Add(new IntKind("TriggerToneMatchPercent", 80, 25, 100));
            TriggerToneLevelTolerance = Add(new DoubleKind("TriggerToneLevelTolerance", Unit.dB, 20, null, 0));
            EnableSrc = Add(new BoolKind("EnableSRC"));
            MaxFrequencyShift = Add(new DoubleKind("MaxFrequencyShift", Unit.Percent, 1, null, 0));
            SkirtWidth = Add(new DoubleKind("SkirtWidth", Unit.Hertz, 0, null, 0));
            LevelTrigger.TriggerLevel.SetActiveRule(ActiveRuleType.Normal, () => TriggerType.Value == MultitoneTriggerType.Level, TriggerType);
            TriggerTimeout.SetActiveRule(ActiveRuleType.Normal, () => TriggerTimeoutEnabled.Value, TriggerTimeoutEnabled);
            MaxFrequencyShift.SetActiveRule(ActiveRuleType.Normal, () => EnableSrc.Value, EnableSrc);
        }

        /// <summary>The signal the analyzer expects.</summary>
        public MultitoneSettingsKind MultitoneSettings { get; }

        /// <summary>The tones of the signal the analyzer expects (the same value as <see cref="MultitoneSettingsKind.MultitoneSignal"/>).</summary>
        public CustomKind<MultitoneSignal> SelectedSignal
        {
            get { return MultitoneSettings.MultitoneSignal; }
        }

        public IntKind Averages { get; }

        /// <summary>The channel the tones' phases are measured against (0 = Ch1).</summary>
        public IntKind PhaseRefChannel { get; }

        public EnumKind<MultitoneTriggerType> TriggerType { get; }

        public LevelTriggerKind LevelTrigger { get; }

        /// <summary>The channel the trigger is taken from (0 = Ch1).</summary>
        public IntKind TriggerChannel { get; }

        /// <summary>The wait after a trigger before the next one is taken.</summary>
        public DoubleKind TriggerDelay { get; }

        public BoolKind TriggerTimeoutEnabled { get; }

        public DoubleKind TriggerTimeout { get; }

        /// <summary>The share of the tones (25 to 100 %) that must match for the signal to trigger.</summary>
        public IntKind TriggerToneMatchPercent { get; }

        /// <summary>How far a tone's level may stand from the signal's for it to match.</summary>
        public DoubleKind TriggerToneLevelTolerance { get; }

        /// <summary>Whether the analyzer follows a signal whose sample clock differs from its own.</summary>
        public BoolKind EnableSrc { get; }

        /// <summary>The largest clock difference the correction follows.</summary>
        public DoubleKind MaxFrequencyShift { get; }

        /// <summary>The band around each tone that counts as the tone.</summary>
        public DoubleKind SkirtWidth { get; }
    }
}
