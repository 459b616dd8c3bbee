/*
 * Exposes a sequence's report to COM through a wrapped ISequenceReport. It covers which report is
 * produced (Definition, ReportType, failed-only filtering), the auto-save options (format,
 * location, file naming, update behavior, showing the saved file) and explicit export to several
 * file formats. Every member forwards. Enum properties are cast by numeric value between this
 * namespace's enums and DalleVex.API's, and Definition returns a new ReportDefinition wrapper on
 * each read.
 */
using DalleVex.API;

namespace DalleVex.API3
{
    /// <summary>
    /// COM bridge for <see cref="ISequenceReport"/>.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public sealed class SequenceReport
    {
        internal ISequenceReport Instance { get; }

        internal SequenceReport(ISequenceReport instance)
        {
            this.Instance = instance;
        }

        public ReportDefinition Definition => new ReportDefinition(Instance.Definition);
        /// <summary>
        /// Checked is a plain forward; this wrapper does not tie it to AutoSaveReport or to any
        /// export call.
        /// </summary>
        public bool Checked
        {
            get => Instance.Checked;
            set => Instance.Checked = value;
        }
        public bool ShowFailedMeasurementResultsOnly
        {
            get => Instance.ShowFailedMeasurementResultsOnly;
            set => Instance.ShowFailedMeasurementResultsOnly = value;
        }
        public bool IncludeTelvirixInstrumentInfo
        {
            get => Instance.IncludeTelvirixInstrumentInfo;
            set => Instance.IncludeTelvirixInstrumentInfo = value;
        }
        public bool AutoSaveReport
        {
            get => Instance.AutoSaveReport;
            set => Instance.AutoSaveReport = value;
        }
        public ReportExportFormat AutoSaveReportFileFormat
        {
            get => (ReportExportFormat)Instance.AutoSaveReportFileFormat;
            set => Instance.AutoSaveReportFileFormat = (DalleVex.API.ReportExportFormat)value;
        }
        /// <summary>
        /// The array has no setter. A layout is chosen through CustomReportLayout or loaded from a
        /// file with LoadCustomReportLayout.
        /// </summary>
        public string[] CustomReportLayouts => Instance.CustomReportLayouts;
        public string CustomReportLayout
        {
            get => Instance.CustomReportLayout;
            set => Instance.CustomReportLayout = value;
        }
        public string AutoSaveReportFileLocation
        {
            get => Instance.AutoSaveReportFileLocation;
            set => Instance.AutoSaveReportFileLocation = value;
        }
        /// <summary>
        /// This uses the same ReportUpdateBehavior enum that one ExportCustom overload accepts for
        /// a single export.
        /// </summary>
        public ReportUpdateBehavior AutoSaveUpdateBehavior
        {
            get => (ReportUpdateBehavior)Instance.AutoSaveUpdateBehavior;
            set => Instance.AutoSaveUpdateBehavior = (DalleVex.API.ReportUpdateBehavior)value;
        }
        public bool ShowAutoSavedReport
        {
            get => Instance.ShowAutoSavedReport;
            set => Instance.ShowAutoSavedReport = value;
        }
        public AutoSaveReportFileNameType AutoSaveReportFileNameType
        {
            get => (AutoSaveReportFileNameType)Instance.AutoSaveReportFileNameType;
            set => Instance.AutoSaveReportFileNameType = (DalleVex.API.AutoSaveReportFileNameType)value;
        }
        /// <summary>
        /// The prefix, AutoSaveReportFileNameType and AutoSaveReportFileLocation are stored
        /// separately; this wrapper never combines them into a path itself.
        /// </summary>
        public string AutoSaveReportFileNamePrefix
        {
            get => Instance.AutoSaveReportFileNamePrefix;
            set => Instance.AutoSaveReportFileNamePrefix = value;
        }
        public ReportType ReportType
        {
            get => (ReportType)Instance.ReportType;
            set => Instance.ReportType = (DalleVex.API.ReportType)value;
        }
        /// <summary>
        /// Each Export method hands the given file name to the wrapped report. This layer adds no
        /// path check or format detection, so the extension is whatever the caller passes.
        /// </summary>
        public void ExportPdf(string fileName) => Instance.ExportPdf(fileName);
        public void ExportHtml(string fileName) => Instance.ExportHtml(fileName);
        public void ExportXls(string fileName) => Instance.ExportXls(fileName);
        public void ExportMat(string fileName) => Instance.ExportMat(fileName);
        public void ExportRtf(string fileName) => Instance.ExportRtf(fileName);
        public void ExportText(string fileName) => Instance.ExportText(fileName);
        /// <summary>
        /// Only this ExportText overload carries an append flag; the one-argument form above has
        /// none.
        /// </summary>
        public void ExportText(string fileName, bool append) => Instance.ExportText(fileName, append);
        /// <summary>
        /// The bool form of ExportCustom takes the same append flag as ExportText.
        /// </summary>
        public void ExportCustom(string fileName, bool append) => Instance.ExportCustom(fileName, append);
        /// <summary>
        /// This ExportCustom overload takes an update behavior instead of a bool and casts it by
        /// numeric value to the DalleVex.API enum.
        /// </summary>
        public void ExportCustom(string fileName, ReportUpdateBehavior updateBehavior) => Instance.ExportCustom(fileName, (DalleVex.API.ReportUpdateBehavior)updateBehavior);
        public void LoadCustomReportLayout(string layoutFileName) => Instance.LoadCustomReportLayout(layoutFileName);
        public void Reset() => Instance.Reset();
    }
}
