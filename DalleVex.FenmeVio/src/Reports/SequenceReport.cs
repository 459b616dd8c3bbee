using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.UserModel.Application;
using DalleVex.FenmeVio.UserModel.Measurements;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.UserModel.Services;
using DalleVex.Om.Common;

namespace DalleVex.FenmeVio.Reports
{
    /// <summary>The results of a measurement of the project changed (its last run's results).</summary>
    public delegate void SequenceResultsChangedEventHandler(MeasurementContextItemProxy measurementContextProxy, ISequenceResultCollection sequenceResults);

    /// <summary>
    /// The report of a project (its sequence): a section per signal path holding each measurement
    /// that has results of a run, with its settings and results, after the title and, when the
    /// settings ask for it, the summary of every measurement's verdict. It is laid out in the
    /// report viewer process, shown in a ViewReportDialog, and saved as PDF, RTF, HTML, text,
    /// spreadsheet or MAT file, or, in the Word style, as a Word document (WordExport). Without a
    /// title of its own, the report is titled by the project.
    /// </summary>
    public class SequenceReport : Report
    {
        private readonly ProjectFile project;
        private readonly List<MeasurementContextItemProxy> watchedMeasurements = new List<MeasurementContextItemProxy>();
        private ViewReportDialog viewer;

        public SequenceReport(ProjectFile project)
            : base(project.TelviRix, project.Statebase.Report.ReportInfo, project.Name)
        {
            this.project = project;
            project.NameChanged += Project_NameChanged;
            project.Sequencer.SequenceStarting += Sequencer_SequenceStarting;
            WatchMeasurements();
            // The API's exports of the project's report (its report settings) are this report's.
            SequenceReportModel api = project.ReportSettings;
            api.OnExportPdf += ExportPdf;
            api.OnExportRtf += ExportRtf;
            api.OnExportHtml += ExportHtml;
            api.OnExportXls += ExportData;
            api.OnExportMat += ExportData;
            api.OnExportText += ExportTextOrXls;
            api.OnExportCustom += ExportCustom;
        }

        private void ExportPdf(string fileName) => RunAndSave(fileName, ReportExportFormat.Pdf);

        private void ExportRtf(string fileName) => RunAndSave(fileName, ReportExportFormat.Rtf);

        private void ExportHtml(string fileName) => RunAndSave(fileName, ReportExportFormat.Html);

        private void ExportData(string fileName) => ExportTextOrXls(fileName, false);

        /// <summary>The custom (Word layout) report: a new document each time, whatever the update behavior asks.</summary>
        private void ExportCustom(string fileName, ReportUpdateBehavior updateBehavior, bool checkFormat) => ExportWord(fileName);

        /// <summary>Runs the report and saves it in a laid-out format, as the export dialog does.</summary>
        private void RunAndSave(string fileName, ReportExportFormat format)
        {
            Run();
            SaveReport(fileName, GetExportFileFilter(format, false), ReportUpdateBehavior.Replace);
        }

        public override bool ShowAdvancedReportSettings => true;

        /// <summary>Whether the project is reported when its sequence runs.</summary>
        public IBoolKind_ReadWrite CheckedStateVar => project.Statebase.Report.CheckedState.CurrentState;

        /// <summary>Set once the user saved the report; a new run's results clear it.</summary>
        public bool UserSavedReport { get; private set; }

        /// <summary>Raised when a run of the whole sequence starts, which replaces every result.</summary>
        public event EventHandler DataCleared;

        public event SequenceResultsChangedEventHandler SequenceResultsChanged;

        public bool HasMeasurementResults => MeasurementsWithResults().Any();

        /// <summary>Whether a result of the last runs failed (the user's verdict, where given, counts).</summary>
        public bool AnyMeasurementFailed => MeasurementsWithResults().Any(m => !Passed(m.Measurement));

        /// <summary>
        /// Runs the report and shows it in its window, which stays open beside the program; a
        /// window already open shows the new run.
        /// </summary>
        public void Show()
        {
            Run();
            if (viewer == null)
            {
                viewer = new ViewReportDialog(this);
                viewer.FormClosed += (sender, e) => viewer = null;
                viewer.Show();
            }
            else
            {
                viewer.InitializeReport(this);
                viewer.Activate();
            }
        }

        /// <summary>Closes the report's window if it is open.</summary>
        public void MaybeCloseReportWindow()
        {
            viewer?.Close();
        }

        /// <summary>
        /// Asks for a file in one of the report's formats (only Word in the Word style) and saves
        /// the report there: the laid-out formats from a run of the report (a new run with
        /// runReportFirst, or when none is shown), the others from its data.
        /// </summary>
        public override DialogResult ShowExportDialog(IWin32Window owner, bool runReportFirst)
        {
            string[] filters = UseCustomLayout
                ? new[] { Resources.WordExportFileFormat + "|*" + WordExport.FileExtension }
                : typeof(ReportExportFormat).GetFields().Where(f => !f.IsSpecialName && !f.IsObsolete())
                    .Select(f => GetExportFileFilter((ReportExportFormat)f.GetValue(null), false)).ToArray();
            using (var dialog = new SaveFileDialog { Filter = string.Join("|", filters), FileName = Settings.GetRenderingOptions().title })
            {
                DialogResult result = dialog.ShowDialog(owner);
                if (result != DialogResult.OK)
                {
                    return result;
                }
                try
                {
                    if (UseCustomLayout)
                    {
                        ExportWord(dialog.FileName);
                    }
                    else
                    {
                        if (runReportFirst || !ReportEnabled)
                        {
                            Run();
                        }
                        SaveReport(dialog.FileName, filters[dialog.FilterIndex - 1], ReportUpdateBehavior.Replace);
                    }
                }
                catch (APException ex)
                {
                    ErrorService.ReportError(ex);
                    return DialogResult.Abort;
                }
                UserSavedReport = true;
                return result;
            }
        }

        /// <summary>
        /// Saves the report as a Word document made from the report's layout (a new document of all
        /// its data when it has none).
        /// </summary>
        public void ExportWord(string fileName)
        {
            var options = GetRenderingOptions(true);
            string layoutPath = null;
            var layout = ReportInfoState.CustomReportLayoutHandle.Value;
            if (layout != null)
            {
                Directory.CreateDirectory(TempReportsPath);
                layoutPath = Path.Combine(TempReportsPath, layout.Name);
                BlobStore.Instance.SaveBlobToFile(layout, layoutPath);
            }
            WordExport.Export(GetReportXmlDocument(options, true, new XmlDocument()), options, layoutPath, fileName);
        }

        protected override void ShowExportReportDialog(bool runReportFirst)
        {
            ShowExportDialog(null, runReportFirst);
        }

        protected override void ShowReportPropertiesDialog()
        {
            ShowPropertiesDialog(null, false);
        }

        /// <summary>Saves the results of every measurement as a spreadsheet, text or MAT file.</summary>
        public override void ExportTextOrXls(string fileName, bool append)
        {
            SequenceDataExport.DoExport(project, append, (percent, message) => System.Windows.Forms.Application.DoEvents(), fileName);
        }

        /// <summary>
        /// The title, the summary (when the settings show it) and a section per signal path with
        /// the measurements that have results, each with its settings and results; only the
        /// failed results when the settings say so.
        /// </summary>
        protected override void SerializeReportData(XmlProtectedDocument doc, XmlElement sequenceNode, bool withImages)
        {
            var contents = ReportInfoState.ShowFailedResultsOnly.Value ? ReportContents.FailedOnly : ReportContents.All;
            var options = Settings.GetRenderingOptions();
            sections.Clear();
            sections.AddSection(new TitleReportSection(options.title, options.LogoImageName));
            SummaryReportSection summary = null;
            if (ReportInfoState.ShowMeasurementSummary.Value)
            {
                summary = new SummaryReportSection();
                sections.AddSection(summary);
            }
            SignalPathReportSection pathSection = null;
            foreach (var entry in MeasurementsWithResults())
            {
                BaseMeasurement measurement = entry.Measurement;
                if (pathSection == null || pathSection.Title != entry.Path.Name)
                {
                    pathSection = new SignalPathReportSection(entry.Path.Name);
                    sections.AddSection(pathSection);
                }
                measurement.SerializeReport(pathSection, entry.Index + 1);
                bool passed = Passed(measurement);
                summary?.AddMeasurement(entry.Path.SignalPathRecord, measurement.Name, entry.Item.MeasurementType,
                    ResourceService.GetString(passed ? LimitEvalType.Passed : LimitEvalType.Failed),
                    passed ? UserModelImageDescriptor.SequencePass : UserModelImageDescriptor.SequenceFail, passed, entry.Index + 1);
            }
            foreach (ReportSection section in sections)
            {
                if (section.IncludeSectionInReport(contents))
                {
                    XmlElement node = doc.CreateElement(section.SectionTagName);
                    sequenceNode.AppendChild(node);
                    section.SerializeReportData(doc, withImages, contents, node);
                    // A section with no field name of its own (the title, the summary) is bound
                    // by its element's name in a Word layout.
                    if (!node.HasAttribute("FieldName"))
                    {
                        node.SetAttribute("Element", section.SectionTagName);
                    }
                }
            }
        }

        /// <summary>The measurements of the project's signal paths that have results of a run, in sequence order.</summary>
        private IEnumerable<(SignalPathProxy Path, MeasurementContextItemProxy Item, int Index, BaseMeasurement Measurement)> MeasurementsWithResults()
        {
            foreach (SignalPathProxy path in project.SignalPaths)
            {
                var items = path.MeasurementContextItems;
                for (int i = 0; i < items.Length; i++)
                {
                    var measurement = items[i].GetMeasurement(false);
                    if (measurement != null && measurement.HasSequenceResults)
                    {
                        yield return (path, items[i], i, measurement);
                    }
                }
            }
        }

        private static bool Passed(BaseMeasurement measurement)
        {
            return measurement.SequenceResults.Cast<ISequenceResult>()
                .All(r => r.UserActive ? r.UserPassed : !r.HasErrorMessage && r.PassedResult);
        }

        /// <summary>Listens to the results of every measurement of the project (again at each run, which may follow new measurements).</summary>
        private void WatchMeasurements()
        {
            UnwatchMeasurements();
            foreach (SignalPathProxy path in project.SignalPaths)
            {
                foreach (var item in path.MeasurementContextItems)
                {
                    item.SequenceResultsChanged += Measurement_SequenceResultsChanged;
                    watchedMeasurements.Add(item);
                }
            }
        }

        private void UnwatchMeasurements()
        {
            foreach (var item in watchedMeasurements)
            {
                item.SequenceResultsChanged -= Measurement_SequenceResultsChanged;
            }
            watchedMeasurements.Clear();
        }

        private void Measurement_SequenceResultsChanged(object sender, EventArgs e)
        {
            UserSavedReport = false;
            var item = (MeasurementContextItemProxy)sender;
            SequenceResultsChanged?.Invoke(item, item.GetMeasurement(false)?.SequenceResults);
        }

        private void Sequencer_SequenceStarting(bool wholeSequence)
        {
            WatchMeasurements();
            if (wholeSequence)
            {
                UserSavedReport = false;
                DataCleared?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>The report keeps the project's name as its title while it has none of its own.</summary>
        private void Project_NameChanged(object sender, EventArgs e)
        {
            Settings.Dispose();
            Settings = new ReportDefinition(ReportInfoState, project.Name);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                MaybeCloseReportWindow();
                UnwatchMeasurements();
                project.NameChanged -= Project_NameChanged;
                project.Sequencer.SequenceStarting -= Sequencer_SequenceStarting;
                SequenceReportModel api = project.ReportSettings;
                if (api != null)
                {
                    api.OnExportPdf -= ExportPdf;
                    api.OnExportRtf -= ExportRtf;
                    api.OnExportHtml -= ExportHtml;
                    api.OnExportXls -= ExportData;
                    api.OnExportMat -= ExportData;
                    api.OnExportText -= ExportTextOrXls;
                    api.OnExportCustom -= ExportCustom;
                }
            }
            base.Dispose(disposing);
        }
    }
}
