/*
 * Holds one sequence group's settings and the statistics of its runs as child kinds, all added in
 * the constructor. It also turns a chosen statistic into display text. The statistics are stored
 * as plain counters and run-time totals. The yields and the average run time are worked out from
 * them when the text is asked for, and each of these gives 0 when its divisor is zero.
 */
using System;
using System.Globalization;
using System.Linq;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.Om.StatebaseServices.ConcreteKinds;

namespace DalleVex.FenmeVio.State.Statebase.Statevars.Concrete
{
    /// <summary>
    /// A sequence group: a named way of running the project's sequence (which items are checked is
    /// kept per group), with its pass and fail behaviour, retries, aux control lines, and the
    /// statistics of its runs, which may be written to a log file.
    /// </summary>
    public class SequenceGroupKind : ContainerKind
    {
        /// <summary>
        /// A group made without a name gets the default name.
        /// </summary>
        public SequenceGroupKind()
            : this("Sequence Group 1")
        {
        }

        /// <summary>
        /// The element name is always "SequenceGroup". The given name is held in the Name child.
        /// </summary>
        public SequenceGroupKind(string name)
            : base("SequenceGroup")
        {
            Name = Add(new StringKind("Name", name));
            RequiresPassword = Add(new BoolKind("RequiresPassword"));
            // Both the pass behaviour and the fail behaviour start as ending the sequence, so a
            // new group does not allow retries.
            PassBehavior = Add(new EnumKind<SequencePassBehavior>("PassBehavior", SequencePassBehavior.EndSequence));
            FailBehavior = Add(new EnumKind<SequenceFailBehavior>("FailBehavior", SequenceFailBehavior.EndSequence));
            MaxRetries = Add(new IntKind("MaxRetries", 3, 0));
            ClearVarsOnRetry = Add(new BoolKind("ClearVarsOnRetry"));
            WriteStatsFile = Add(new BoolKind("WriteStatsFile"));
            // The default path is computed anew each time a group is built.
            StatsFileName = Add(new StringKind("StatsFileName", DefaultStatisticsLogPath));
            // Both lists start empty, so by default the log names no statistics and no variables.
            Stats = Add(new CustomKind<SequenceStatisticType[]>("Stats", new SequenceStatisticType[0]));
            StatsVariables = Add(new CustomKind<string[]>("StatsVariables", new string[0]));
            AuxControlInForStartingSequence = Add(new AuxControlKind("AuxControlInForStartingSequence"));
            AuxControlOutInitialState = Add(new AuxControlKind("AuxControlOutInitialState"));
            AuxControlForSequencePassed = Add(new AuxControlKind("AuxControlForSequencePassed"));
            AuxControlForSequenceFailed = Add(new AuxControlKind("AuxControlForSequenceFailed"));
            AuxControlForSequenceAborted = Add(new AuxControlKind("AuxControlForSequenceAborted"));
            // All run counters and run times start at zero.
            CycleCount = Add(new IntKind("CycleCount", 0, 0));
            PassedCount = Add(new IntKind("PassedCount", 0, 0));
            FailedCount = Add(new IntKind("FailedCount", 0, 0));
            FailedDeviceCount = Add(new IntKind("FailedDeviceCount", 0, 0));
            PassedOnFirstCycleCount = Add(new IntKind("PassedOnFirstCycleCount", 0, 0));
            DevicesTested = Add(new IntKind("DevicesTested", 0, 0));
            DeviceRetryCount = Add(new IntKind("DeviceRetryCount", 0, 0));
            TotalRetryCount = Add(new IntKind("TotalRetryCount", 0, 0));
            ErrorCount = Add(new IntKind("ErrorCount", 0, 0));
            TotalRunTime = Add(new DoubleKind("TotalRunTime", Unit.Seconds, 0));
            MinRunTime = Add(new DoubleKind("MinRunTime", Unit.Seconds, 0));
            MaxRunTime = Add(new DoubleKind("MaxRunTime", Unit.Seconds, 0));
        }

        /// <summary>Where a group's statistics log goes unless the user chose another file.</summary>
        public static string DefaultStatisticsLogPath
        {
            // The file SequenceStatistics.csv under the application data path.
            get { return System.IO.Path.Combine(FilePath.GetApplicationDataPath(string.Empty), "SequenceStatistics.csv"); }
        }

        /// <summary>
        /// Hides the base Name, so the group's display name lives in its own StringKind.
        /// </summary>
        public new StringKind Name { get; }

        public BoolKind RequiresPassword { get; }

        public EnumKind<SequencePassBehavior> PassBehavior { get; }

        public EnumKind<SequenceFailBehavior> FailBehavior { get; }

        public IntKind MaxRetries { get; }

        public BoolKind ClearVarsOnRetry { get; }

        public BoolKind WriteStatsFile { get; }

        public StringKind StatsFileName { get; }

        /// <summary>The statistics written to the log.</summary>
        public CustomKind<SequenceStatisticType[]> Stats { get; }

        /// <summary>The variables written to the log with each run.</summary>
        public CustomKind<string[]> StatsVariables { get; }

        public AuxControlKind AuxControlInForStartingSequence { get; }

        public AuxControlKind AuxControlOutInitialState { get; }

        public AuxControlKind AuxControlForSequencePassed { get; }

        public AuxControlKind AuxControlForSequenceFailed { get; }

        public AuxControlKind AuxControlForSequenceAborted { get; }

        public IntKind CycleCount { get; }

        public IntKind PassedCount { get; }

        public IntKind FailedCount { get; }

        public IntKind FailedDeviceCount { get; }

        public IntKind PassedOnFirstCycleCount { get; }

        public IntKind DevicesTested { get; }

        public IntKind DeviceRetryCount { get; }

        public IntKind TotalRetryCount { get; }

        public IntKind ErrorCount { get; }

        public DoubleKind TotalRunTime { get; }

        public DoubleKind MinRunTime { get; }

        public DoubleKind MaxRunTime { get; }

        /// <summary>Whether a failed run may be retried.</summary>
        public bool CanRetry
        {
            // Depends only on the fail behaviour. MaxRetries is not consulted here.
            get { return FailBehavior.Value == SequenceFailBehavior.AllowRetry; }
        }

        /// <summary>A statistic of the group's runs as text (counts, yields in percent, times in seconds).</summary>
        public string GetStatisticText(SequenceStatisticType statistic)
        {
            // Numbers follow the user's current culture, for example in their decimal separator.
            CultureInfo culture = CultureInfo.CurrentCulture;
            switch (statistic)
            {
                case SequenceStatisticType.CycleCount: return CycleCount.Value.ToString(culture);
                case SequenceStatisticType.PassedCount: return PassedCount.Value.ToString(culture);
                case SequenceStatisticType.FailedCount: return FailedCount.Value.ToString(culture);
                case SequenceStatisticType.FailedDeviceCount: return FailedDeviceCount.Value.ToString(culture);
                case SequenceStatisticType.PassedOnFirstCycleCount: return PassedOnFirstCycleCount.Value.ToString(culture);
                case SequenceStatisticType.DevicesTested: return DevicesTested.Value.ToString(culture);
                // Passed on the first cycle over devices tested. For example, 45 of 50 gives "90.0
                // %".
                case SequenceStatisticType.FirstPassYield: return Percent(PassedOnFirstCycleCount.Value, DevicesTested.Value, culture);
                // Devices that never failed over devices tested. For example, 50 tested with 4
                // failed gives 46 of 50, which is "92.0 %".
                case SequenceStatisticType.Yield: return Percent(DevicesTested.Value - FailedDeviceCount.Value, DevicesTested.Value, culture);
                case SequenceStatisticType.DeviceRetryCount: return DeviceRetryCount.Value.ToString(culture);
                case SequenceStatisticType.TotalRetryCount: return TotalRetryCount.Value.ToString(culture);
                case SequenceStatisticType.ErrorCount: return ErrorCount.Value.ToString(culture);
                case SequenceStatisticType.TotalRunTime: return TotalRunTime.Value.ToString("0.00", culture);
                case SequenceStatisticType.MinRunTime: return MinRunTime.Value.ToString("0.00", culture);
                case SequenceStatisticType.MaxRunTime: return MaxRunTime.Value.ToString("0.00", culture);
                // Total run time over cycles, or 0 before any cycle. For example, 12.5 s over 5
                // cycles gives "2.50".
                case SequenceStatisticType.AvgRunTime: return (CycleCount.Value == 0 ? 0 : TotalRunTime.Value / CycleCount.Value).ToString("0.00", culture);
                // A statistic this switch does not handle throws instead of returning text.
                default: throw new ArgumentOutOfRangeException(nameof(statistic), statistic, null);
            }
        }

        private static string Percent(int part, int whole, CultureInfo culture)
        {
            // A zero whole gives "0.0 %" rather than dividing by zero. The result has one decimal,
            // a space and a percent sign.
            return (whole == 0 ? 0 : 100.0 * part / whole).ToString("0.0", culture) + " %";
        }
    }
}
