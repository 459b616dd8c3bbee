/*
 * Names the multitone analyzer's report labels by the setting they belong to. Each constant is a
 * ReportLabel member, which the language requires to be an enum for a const, so a label picked
 * here writes exactly what that member writes.
 */
using DalleVex.FenmeVio.Reports;

namespace DalleVex.FenmeVio.UserModel.Measurements
{
    /// <summary>The report labels of the multitone analyzer's own settings, by the setting they label.</summary>
    internal static class MeasurementReportSettingLabels
    {
        /// <summary>
        /// This is the only constant whose name differs from its value. If it is passed to
        /// ReportSection.AddSetting without a field name, the field name is "Averages", not
        /// "AveragePercent".
        /// </summary>
        public const ReportLabel AveragePercent = ReportLabel.Averages;
        public const ReportLabel ReferenceChannel = ReportLabel.ReferenceChannel;
        public const ReportLabel TriggerType = ReportLabel.TriggerType;
        public const ReportLabel TriggerLevel = ReportLabel.TriggerLevel;
        public const ReportLabel TriggerChannel = ReportLabel.TriggerChannel;
        public const ReportLabel RetriggerDelay = ReportLabel.RetriggerDelay;
        public const ReportLabel TriggerTimeout = ReportLabel.TriggerTimeout;
        public const ReportLabel FrequencyShiftEnabled = ReportLabel.FrequencyShiftEnabled;
        public const ReportLabel MaximumFrequencyOffset = ReportLabel.MaximumFrequencyOffset;
        public const ReportLabel SkirtWidth = ReportLabel.SkirtWidth;
        public const ReportLabel TdPlusNFilter = ReportLabel.TdPlusNFilter;
    }
}
