using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.Common;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// How a measurement regulates a generator setting (the source) until a reading (the target)
    /// reaches a value within a tolerance: the source moves between a minimum and a maximum, in a
    /// number of first steps; the target is read on one channel, or on the channel with the
    /// highest or lowest reading.
    /// </summary>
    public class RegulationSettingsKind : ContainerKind
    {
        /// <summary>Whether the regulation sets one level (Normal) or runs at each point of a sweep (Sweep).</summary>
        public enum SettingsType
        {
            Normal,
            Sweep,
        }

        public RegulationSettingsKind(string name = "RegulationSettings", RegulationTarget target = RegulationTarget.ThdNRatio, double targetValue = 1,
            RegulationSource source = RegulationSource.GeneratorLevel, SettingsType type = SettingsType.Normal)
            : base(name)
        {
            RegulationSettingsType = type;
            Target = Add(new EnumKind<RegulationTarget>("Target", target));
            TargetValueType = Add(new EnumKind<RegulationTargetValueType>("TargetValueType", RegulationTargetValueType.Target));
            TargetDisplayUnit = Add(new EnumKind<Unit>("TargetDisplayUnit", Unit.Percent));
            TargetValue = Add(new DoubleKind("TargetValue", Unit.Percent, targetValue, TargetDisplayUnit));
            ToleranceDisplayUnit = Add(new EnumKind<Unit>("ToleranceDisplayUnit", Unit.Percent));
            Tolerance = Add(new DoubleKind("Tolerance", Unit.Percent, 0.01, ToleranceDisplayUnit, 0));
            Source = Add(new EnumKind<RegulationSource>("Source", source));
            SourceDisplayUnit = Add(new EnumKind<Unit>("SourceDisplayUnit", Unit.Volts));
            MinVal = Add(new DoubleKind("MinVal", Unit.Volts, 0.001, SourceDisplayUnit));
            MaxVal = Add(new DoubleKind("MaxVal", Unit.Volts, 2, SourceDisplayUnit));
            NumSteps = Add(new IntKind("NumSteps", 31, 2));
            TargetChannelType = Add(new EnumKind<RegulationTargetChannel>("TargetChannelType", RegulationTargetChannel.HighestMeasuredValue));
            RegulationChannel = Add(new IntKind("RegulationChannel", 0, 0, null, "Channel"));
            RegulationInput = Add(new EnumKind<TelviRixInputSelection>("RegulationInput", TelviRixInputSelection.Input1));
            RegulationChannel.SetActiveRule(ActiveRuleType.Normal, () => TargetChannelType.Value == RegulationTargetChannel.SpecificChannel, TargetChannelType);
        }

        public SettingsType RegulationSettingsType { get; }

        /// <summary>The reading that is brought to the target value.</summary>
        public EnumKind<RegulationTarget> Target { get; }

        /// <summary>Whether the reading is to reach the target, or stay under (Maximum) or over (Minimum) it.</summary>
        public EnumKind<RegulationTargetValueType> TargetValueType { get; }

        public EnumKind<Unit> TargetDisplayUnit { get; }

        public DoubleKind TargetValue { get; }

        public EnumKind<Unit> ToleranceDisplayUnit { get; }

        public DoubleKind Tolerance { get; }

        /// <summary>The generator setting that is moved.</summary>
        public EnumKind<RegulationSource> Source { get; }

        public EnumKind<Unit> SourceDisplayUnit { get; }

        /// <summary>The lowest value the source is moved to.</summary>
        public DoubleKind MinVal { get; }

        /// <summary>The highest value the source is moved to.</summary>
        public DoubleKind MaxVal { get; }

        /// <summary>The number of steps of the first pass between the minimum and the maximum.</summary>
        public IntKind NumSteps { get; }

        /// <summary>Which channel's reading is regulated: one channel, or the one with the highest or lowest reading.</summary>
        public EnumKind<RegulationTargetChannel> TargetChannelType { get; }

        /// <summary>The channel regulated when <see cref="TargetChannelType"/> names one (0 = Ch1).</summary>
        public IntKind RegulationChannel { get; }

        /// <summary>The input the regulated channel belongs to.</summary>
        public EnumKind<TelviRixInputSelection> RegulationInput { get; }
    }
}
