using System;
using System.Linq;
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

        /// <summary>The meter the target is read with: the settling meter of the target's name; refused for a target no meter reads.</summary>
        internal SettlingMeterType TargetMeter
        {
            get
            {
                SettlingMeterType meter;
                if (!Enum.TryParse(Target.Value.ToString(), out meter))
                    throw ApiExtensions.MakeException(APError.RegulationTargetInvalid);
                return meter;
            }
        }

        /// <summary>The input the target is read on (0 = Input1).</summary>
        internal int InputIndex
        {
            get { return RegulationInput.Value == TelviRixInputSelection.Input2 ? 1 : 0; }
        }

        /// <summary>The setting of <paramref name="generator"/> the source moves: its level (Ch1's, held to its range) or its frequency; refused for another source.</summary>
        internal DoubleKind SourceOf(GeneratorKind generator)
        {
            switch (Source.Value)
            {
                case RegulationSource.GeneratorLevel:
                    return generator.Ampl.ClippingAmplitude;
                case RegulationSource.GeneratorFrequency when generator is SquareGeneratorKind square:
                    return square.Frequency.Clipped;
                default:
                    throw ApiExtensions.MakeException(APError.RegulationSourceInvalid);
            }
        }

        /// <summary>The target reading of one reading a channel: the channel named, or the highest or lowest of them; NaN for none.</summary>
        internal double TargetReading(double[] readings)
        {
            if (readings.Length == 0)
                return double.NaN;
            switch (TargetChannelType.Value)
            {
                case RegulationTargetChannel.HighestMeasuredValue:
                    return readings.Max();
                case RegulationTargetChannel.LowestMeasuredValue:
                    return readings.Min();
                default:
                    return RegulationChannel.Value < readings.Length ? readings[RegulationChannel.Value] : double.NaN;
            }
        }

        /// <summary>
        /// Regulates: <paramref name="readAt"/> sets the source to a value and gives the target
        /// reading there. The source is stepped from its minimum to its maximum in the first steps
        /// until the target reading passes the target value, then halved between the last two
        /// steps until the reading lies within the tolerance (a percentage of the target). With
        /// the Maximum or Minimum target type the highest or lowest source value whose reading
        /// stays under or over the target is kept. The source is left at the value found (the last
        /// one read); a reading that never reaches the target is refused.
        /// </summary>
        internal void Regulate(Func<double, double> readAt, MeasurementProgressEventHandler progress)
        {
            double target = TargetValue.Value;
            double tolerance = Math.Abs(target) * Tolerance.Value / 100;
            Func<double, double> error = value => readAt(value) - target;
            int steps = NumSteps.Value;
            double min = MinVal.Value, max = MaxVal.Value;
            double previous = min, previousError = error(min);
            for (int i = 1; i < steps && !double.IsNaN(previousError) && previousError < 0; i++)
            {
                progress?.Invoke(100.0 * i / steps, null);
                double value = min + (max - min) * i / (steps - 1);
                double e = error(value);
                if (e >= 0 || double.IsNaN(e))
                {
                    Bisect(error, previous, value, tolerance, progress);
                    return;
                }
                previous = value;
                previousError = e;
            }
            if (double.IsNaN(previousError) || previousError < -tolerance && TargetValueType.Value == RegulationTargetValueType.Target)
                throw RegulationFailed();
        }

        private void Bisect(Func<double, double> error, double low, double high, double tolerance, MeasurementProgressEventHandler progress)
        {
            RegulationTargetValueType type = TargetValueType.Value;
            double below = low;
            for (int i = 0; i < 50; i++)
            {
                double middle = (low + high) / 2;
                double e = error(middle);
                progress?.Invoke(100, null);
                if (double.IsNaN(e))
                    throw RegulationFailed();
                if (Math.Abs(e) <= tolerance && type == RegulationTargetValueType.Target)
                    return;
                if (e < 0)
                {
                    low = middle;
                    below = middle;
                }
                else
                {
                    high = middle;
                }
            }
            double kept = type == RegulationTargetValueType.Minimum ? high : below;
            if (double.IsNaN(error(kept)))
                throw RegulationFailed();
        }

        /// <summary>The error of a regulation that did not reach its target: the one named for its target and target type where there is one.</summary>
        private APException RegulationFailed()
        {
            RegulationTargetValueType type = TargetValueType.Value;
            string kind = type == RegulationTargetValueType.Target ? "Target" : type == RegulationTargetValueType.Maximum ? "Max" : "Min";
            APError error;
            if (!Enum.TryParse("SetGeneratorLevelFor" + kind + Target.Value + "Failed", true, out error))
                error = APError.SetGeneratorLevelForTargetLevelFailed;
            return ApiExtensions.MakeException(error);
        }
    }
}
