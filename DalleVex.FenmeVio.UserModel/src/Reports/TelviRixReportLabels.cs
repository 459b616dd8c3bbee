namespace DalleVex.FenmeVio.Reports
{
    /// <summary>
    /// The report labels that the user interface treats on their own, grouped by what they label.
    /// </summary>
    public static class TelviRixReportLabels
    {
        /// <summary>Labels of result parameters.</summary>
        public static class Result
        {
            /// <summary>How a result analyzes the RMS level; its settings panel shows it as a radio group.</summary>
            public const ReportLabel RmsLevelAnalysis = ReportLabel.RmsLevelAnalysis;
        }
    }
}
