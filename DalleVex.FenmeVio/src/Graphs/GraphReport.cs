/*
 * Presents a result as a graph report that runs in process. It serializes each report section into
 * the XML sequence node, creating a section's element only when none exists yet. Text or XLS
 * export runs under a blocking wait dialog that writes one data sheet from the result, and errors
 * are rethrown after the dialog closes. Show displays the viewer modally and then disposes the
 * report wrapper. NotifyReportCompleted rebuilds the wrapper and re-initializes a viewer that is
 * open.
 */
namespace DalleVex.FenmeVio.Graphs
{
    using System.Xml;

    using DalleVex.FenmeVio.UserModel.Results;
    using DalleVex.FenmeVio.UserModel.Data;
    using DalleVex.FenmeVio.UserModel.Reports;
    using DalleVex.API;
    using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
    using DalleVex.FenmeVio.Dialogs;
    using System;
    using DalleVex.Core.Services;
    using DalleVex.Core;
    using System.Windows.Forms;
    using DalleVex.FenmeVio.Services;
    using DalleVex.FenmeVio.Reports;

    internal class GraphReport : DalleVex.FenmeVio.Reports.Report
    {
        private ActiveReportWrapper report;
        private readonly ResultBase result;
        private ViewReportDialog viewerDialog;

        /// <summary>
        /// The base receives the result kind's report info and the result's name, and the result is
        /// kept for export and layout.
        /// </summary>
        public GraphReport(IApplication telvirix, ResultBase result) : base(telvirix, result.ResultKind.ReportInfo, result.Name)
        {
            this.result = result;
        }

        public override bool RunReportOutOfProcess => false;

        protected override void SerializeReportData(XmlProtectedDocument doc, XmlElement sequenceNode, bool withImages)
        {
            foreach (ReportSection section in sections)
            {
                // The section's local path is resolved relative to the sequence node, so an
                // existing element is reused and filled rather than duplicated.
                XmlElement sectionNode = sequenceNode.SelectSingleNode(section.LocalXPath) as XmlElement;
                if (sectionNode is null)
                {
                    sectionNode = doc.CreateElement(section.SectionTagName);
                    sequenceNode.AppendChild(sectionNode);
                }
                section.SerializeReportData(doc, withImages, ReportContents.Data, sectionNode);
            }
        }
        internal override bool UseCustomLayout => result.ResultKind.ReportInfo.UseCustomLayout.Value;

        public override void ExportTextOrXls(string fileName, bool append)
        {
            // The dialog supplies the progress handler to DoExport and captures any exception,
            // which is examined once the modal dialog returns.
            using (var dlg = new WaitForBlockingContextDialog(reportProgress => DoExport(reportProgress, fileName)))
            {
                dlg.StartPosition = FormStartPosition.CenterParent;
                dlg.ShowDialog(InstanceMgr.MainForm);
                if (dlg.Exception != null)
                {
                    var exc = dlg.Exception;
                    // One level of TargetInvocationException is unwrapped. APException is rethrown
                    // unchanged, and any other exception is wrapped as a SaveFailed error.
                    if (exc is System.Reflection.TargetInvocationException)
                    {
                        exc = exc.InnerException;
                    }
                    if (exc is APException)
                    {
                        throw (APException)exc;
                    }
                    throw ApiExtensions.MakeException(APError.SaveFailed, exc);
                }
            }
        }

        private void DoExport(MeasurementProgressEventHandler progress, string fileName)
        {
            using (var spreadsheet = new FakeSpreadsheet())
            {
                // The spreadsheet holds a single sheet built from the result and is disposed after
                // the export helper writes it.
                spreadsheet.Sheets.Add(result.GetExportDataSheet(null, null, progress));
                DataExportHelper.ExportSpreadsheet(spreadsheet, fileName, false, false, progress, false, false, null);
            }
        }

        public override DataDynamics.ActiveReports.ActiveReport ActiveReportObject
        {
            get
            {
                // This is null until a wrapper has been created, and again after Show has disposed
                // it.
                if (report == null)
                {
                    return null;
                }
                return report.ActiveReportObject;
            }
        }

        public void Show(IWin32Window parent)
        { // Must be shown modally, or the viewer form is disposed
            Run();
            using (this.viewerDialog = new ViewReportDialog(this))
            {
                this.viewerDialog.ShowDialog(parent);
            }
            // Clearing the viewer field stops NotifyReportCompleted from re-initializing a closed
            // viewer, and disposing the wrapper makes ActiveReportObject return null.
            this.viewerDialog = null;
            report.Dispose();
            report = null;
        }

        public ReportSectionCollection Sections => sections;

        /// <summary>
        /// Both dialog hooks are empty, so the base report's export and properties dialogs are not
        /// shown for graph reports.
        /// </summary>
        protected override void ShowExportReportDialog(bool runReportFirst) { }

        protected override void ShowReportPropertiesDialog() { }

        public override void NotifyReportCompleted()
        {
            base.NotifyReportCompleted();
            // The previous wrapper is detached from the viewer and disposed before a new one is
            // built from the package's current report options and run.
            if (this.report != null)
            {
                this.viewerDialog.InitializeReport(null);
                report.Dispose();
            }
            report = new ActiveReportWrapper(ReportPackage.Instance.GetReportOptions());
            this.report.Run();
            // A viewer that is open is pointed at this report again so it shows the new wrapper's
            // output.
            if (this.viewerDialog != null)
            {
                this.viewerDialog.InitializeReport(this);
            }
        }
    }
}
