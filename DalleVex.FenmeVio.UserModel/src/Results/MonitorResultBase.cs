/*
 * Serves as the base for monitor results on an XY graph. It reports itself as a monitor with no
 * active acquisition and switches off limit checking: every pass check returns true and both
 * limits read as disabled. It has no sequence result. Export and report summary both refresh a
 * cached set of values from GetValues(-1, spec). Export turns the cached left-axis XY values into
 * a sheet. The report summary adds an XY graph entry to the given section.
 */
using System.Linq;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Data;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.API;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete.Results;
using DalleVex.Core.Services;
using static DalleVex.Core.Services.FakeSpreadsheet;
using DalleVex.Om;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.UserModel.Results
{
    /// <summary>
    /// XYGraph use only. Not available to scripting. 
    /// </summary>
    [TelvirixPublicType]
    public abstract class MonitorResultBase : AppendedGraphResult
    {
        internal int HighlightedTrace = -1;
        /// <summary>
        /// Overwritten by every export and report-summary call; the report-summary path stores it
        /// but does not read it here.
        /// </summary>
        private MeasurementXyyValues _cachedReportValues;

        protected MonitorResultBase(ResultParameters resultParameters, DataResultConfigKind config)
            : base(resultParameters, config)
        {
        }

        public override bool IsMonitor => true;

        public override bool HasActiveAcquisition => false;

        public override SheetView GetExportDataSheet(DataSet dataset, bool[] selectedChannels, MeasurementProgressEventHandler progress)
        {
            // A null channel selection becomes sixteen true flags, one per channel; the caller's
            // dataset is ignored and replaced by a Monitor data set at index 0.
            bool[] selChs = selectedChannels ?? Enumerable.Repeat(true, 16).ToArray();
            return base.GetExportDataSheet(new DataSet(DataType.Monitor, 0), selChs, progress);
        }

        protected override SheetView GetExportDataSheet(string xUnitStr, string yUnitStr, MeasurementProgressEventHandler progress, DataSet dataSet, bool[] selectedChannels, ExportXyDataSpec spec)
        {
            _cachedReportValues = GetValues(-1, spec);
            // When no left-axis values are cached, the null-conditional yields null and the method
            // returns a null sheet, not an empty one.
            var values = _cachedReportValues.GetCachedValues(VerticalAxis.Left)?.XYValues;

            // An empty unit string falls back to the unit of the X axis model or the left axis
            // model.
            return values != null ? DataExportHelper.PopulateSheet(Name, values,
                xUnitStr.Length > 0 ? xUnitStr : XAxisModel.Unit,
                yUnitStr.Length > 0 ? yUnitStr : LeftAxisModel.Unit,
                selectedChannels, progress) : null;
        }

        public override bool IncludeReportImage => true;

        public override ReportSection.Result SerializeReportSummary(ReportSection section, ISequenceResult sequenceResult, LimitEvalType limitEval)
        {
            // The values are refreshed from the config's export spec before the graph entry is
            // built.
            _cachedReportValues = GetValues(-1, _dataconfig.GetExportSpec());

            ReportSection.XYGraphResult res = new ReportSection.XYGraphResult(
                ResultID, Name, ViewType,
                ResultKind.FieldName,
                ResultKind.FieldNameIndex,
                limitEval,
                GetMeasuredTime());

            section.AddResult(res);

            return res;
        }

        /// <summary>
        /// Monitors never fail limits: the overall check and both per-channel checks return true
        /// for every channel.
        /// </summary>
        public override bool PassedLimitChecks => true;

        public override bool PassedLowerLimitCheckOnChannel(int ch) => true;

        public override bool PassedUpperLimitCheckOnChannel(int ch) => true;

        public override SequenceResult GetSequenceResult(string errorMessaged)
        {
            return null;
        }

        public override bool IsLowerLimitEnabled => false;

        public override bool IsUpperLimitEnabled => false;

        public override bool CanExportData => true;

        public override HelpContextId HelpId => HelpContextId.SignalMonitorFreqDomain;
    }
}
