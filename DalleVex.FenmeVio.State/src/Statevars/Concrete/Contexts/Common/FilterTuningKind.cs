using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// What frequency a tuned filter (a notch, a bandpass) follows: the generator's, the measured
    /// one, the jitter generator's, or a fixed frequency (1 kHz unless set).
    /// </summary>
    public class FilterTuningKind : ContainerKind
    {
        private readonly bool _allowJitterGenerator;

        public FilterTuningKind(string name = "FilterTuning", FilterTuningType defaultMode = FilterTuningType.GeneratorFrequency, bool allowJitterGenerator = false)
            : base(name)
        {
            _allowJitterGenerator = allowJitterGenerator;
            FixedTuningFrequencyUnit = Add(new EnumKind<Unit>("FixedTuningFrequencyUnit", Unit.Hertz));
            FilterTuningMode = Add(new EnumKind<FilterTuningType>("FilterTuningMode", defaultMode));
            FixedTuningFrequency = Add(new DoubleKind("FixedTuningFrequency", Unit.Hertz, 1000, FixedTuningFrequencyUnit, 0));
            FixedTuningFrequency.SetActiveRule(Om.Common.ActiveRuleType.Normal, () => FilterTuningMode.Value == FilterTuningType.FixedFrequency, FilterTuningMode);
        }

        public EnumKind<Unit> FixedTuningFrequencyUnit { get; }

        public EnumKind<FilterTuningType> FilterTuningMode { get; }

        /// <summary>The frequency a fixed tuning uses; active only then.</summary>
        public DoubleKind FixedTuningFrequency { get; }

        /// <summary>Whether the filter can follow <paramref name="mode"/>.</summary>
        public bool IsTuningAllowed(FilterTuningType mode)
        {
            switch (mode)
            {
                case FilterTuningType.GeneratorFrequency:
                case FilterTuningType.MeasuredFrequency:
                case FilterTuningType.FixedFrequency:
                    return true;
                case FilterTuningType.JitterGeneratorFrequency:
                    return _allowJitterGenerator;
                default:
                    return false;
            }
        }
    }
}
