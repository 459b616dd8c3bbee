using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Runtime.Serialization.Formatters;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using DalleVex.API;
using DalleVex.Core;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.State.Statebase.Statevars.Concrete;
using DalleVex.FenmeVio.UserModel.Reports;
using DataDynamics.ActiveReports;
using ReportDefinition = DalleVex.FenmeVio.UserModel.Reports.ReportDefinition;

namespace DalleVex.FenmeVio.Reports
{
    /// <summary>
    /// A report of the program: its sections (signal paths, measurements, summary, ...) are
    /// written as report data into the report package, with the rendering options of its
    /// settings, and laid out by 007's templates, either here (a subclass runs the report itself,
    /// see ActiveReportObject) or in the report viewer process (008), which the program starts
    /// once and reaches over IPC remoting as an IReportProcess.
    /// </summary>
    public abstract class Report : IDisposable
    {
        /// <summary>The viewer process's object name on its channel (ReportViewerForm.OnShown).</summary>
        private const string ReportProcessObjectUri = "FenmeVio.ReportViewer";
        private const string ReportProcessFileName = "DalleVex.FenmeVio.ReportViewer.exe";
        private static readonly TimeSpan ReportProcessStartTimeout = TimeSpan.FromSeconds(60);

        private static IReportProcess reportProcess;
        private static IpcChannel callbackChannel;

        protected readonly IApplication telvirix;
        protected readonly ReportSectionCollection sections = new ReportSectionCollection();

        private readonly Callbacks callbacks;
        private Action printDialogRequested;
        private Action printDialogClosed;
        private Action showHelpRequested;

        /// <summary>
        /// The program writes the report package; the viewer process opens it read-only.
        /// </summary>
        static Report()
        {
            ReportPackage.Initialize(false);
        }

        protected Report(IApplication telvirix, ReportInfoKind reportInfo, string baseTitle)
        {
            this.telvirix = telvirix;
            ReportInfoState = reportInfo;
            Settings = new ReportDefinition(reportInfo, baseTitle);
            callbacks = new Callbacks(this);
        }

        public ReportDefinition Settings { get; protected set; }

        public ReportInfoKind ReportInfoState { get; private set; }

        /// <summary>Whether the report is laid out in the viewer process rather than here.</summary>
        public virtual bool RunReportOutOfProcess => true;

        /// <summary>
        /// Whether the settings dialog offers the report's style, contents and save settings (a
        /// sequence's report) or only its look (a result's report).
        /// </summary>
        public virtual bool ShowAdvancedReportSettings => false;

        /// <summary>Whether the report is made from a Word layout rather than the built-in one.</summary>
        internal virtual bool UseCustomLayout => ReportInfoState.Style.Value == ReportType.MsWord;

        /// <summary>The folder where report layouts are copied for editing and conversion.</summary>
        public static string TempReportsPath => Path.Combine(Path.GetTempPath(), "FenmeVioReports");

        /// <summary>Raised when a run of the report has finished and it can be shown.</summary>
        public event EventHandler ReportCompleted;

        /// <summary>The laid-out report in this process; null while the viewer process holds it.</summary>
        public virtual ActiveReport ActiveReportObject => null;

        /// <summary>The viewer process, started at the first use.</summary>
        public IReportProcess ReportProcess
        {
            get
            {
                if (reportProcess == null && RunReportOutOfProcess)
                {
                    reportProcess = StartReportProcess();
                }
                return reportProcess;
            }
        }

        /// <summary>Whether the last run gave a report of at least one page.</summary>
        public bool ReportEnabled
        {
            get
            {
                if (RunReportOutOfProcess)
                {
                    return ReportProcess.ReportEnabled;
                }
                var report = ActiveReportObject;
                return report != null && report.Document.Pages.Count > 0;
            }
        }

        /// <summary>
        /// The options the report is laid out with; with images, the logo image of the settings
        /// is read from the project's blobs.
        /// </summary>
        public ReportRenderOptions GetRenderingOptions(bool withImages)
        {
            var options = Settings.GetRenderingOptions();
            var logo = ReportInfoState.LogoImageHandle.Value;
            if (withImages && logo != null)
            {
                options.LogoImage = AppServices.AppUtils.ImageFromBlobHandle(logo);
            }
            return options;
        }

        /// <summary>
        /// Writes the report data into the document: a Sequence element (made if the document
        /// has none) holding the notes and the sections.
        /// </summary>
        public XmlDocument GetReportXmlDocument(ReportRenderOptions options, bool withImages, XmlDocument doc)
        {
            var sequenceNode = doc.DocumentElement;
            if (sequenceNode == null)
            {
                sequenceNode = doc.CreateElement("Sequence");
                doc.AppendChild(sequenceNode);
            }
            var notes = Settings.Notes;
            if (!string.IsNullOrEmpty(notes) && sequenceNode.SelectSingleNode("Notes") == null)
            {
                var notesNode = doc.CreateElement("Notes");
                notesNode.SetAttribute("Value", notes);
                sequenceNode.AppendChild(notesNode);
            }
            SerializeReportData(new XmlProtectedDocument(doc, BlobStore.Instance), sequenceNode, withImages);
            return doc;
        }

        /// <summary>Writes the sections of the report under the Sequence element.</summary>
        protected abstract void SerializeReportData(XmlProtectedDocument doc, XmlElement sequenceNode, bool withImages);

        /// <summary>
        /// Writes the report's data, options and logo into the report package and runs it: in the
        /// viewer process, which reads the package, or, for a report of this process, through
        /// NotifyReportCompleted.
        /// </summary>
        public void Run()
        {
            var options = GetRenderingOptions(true);
            var package = ReportPackage.Instance;
            if (options.LogoImage != null && !string.IsNullOrEmpty(options.LogoImageName))
            {
                using (var stream = new MemoryStream())
                {
                    options.LogoImage.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                    package.AddImageData(options.LogoImageName, stream.ToArray(), System.Drawing.Imaging.ImageFormat.Png.ToString());
                }
            }
            package.SaveReportXml(GetReportXmlDocument(options, true, new XmlDocument()).OuterXml);
            options.LogoImage = null;
            package.SaveReportOptions(options);

            if (RunReportOutOfProcess)
            {
                // The viewer opens the package itself, so the program lets go of the file first.
                ReportPackage.ClosePackage();
                ReportProcess.RunReport(OmManager.Instance.Statebase.ProjectLocked.Value);
            }
            NotifyReportCompleted();
        }

        public virtual void NotifyReportCompleted()
        {
            ReportCompleted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The handlers of the viewer process's print and help requests; null for none. The
        /// process is told of them only while one is set.
        /// </summary>
        public void SetPrintDialogCallbacks(Action printDialogRequested, Action printDialogClosed, Action showHelpRequested)
        {
            this.printDialogRequested = printDialogRequested;
            this.printDialogClosed = printDialogClosed;
            this.showHelpRequested = showHelpRequested;
            if (!RunReportOutOfProcess || reportProcess == null)
            {
                return;
            }
            if (printDialogRequested != null || printDialogClosed != null || showHelpRequested != null)
            {
                reportProcess.ConnectCallbacks(callbacks);
            }
            else
            {
                reportProcess.DisconnectCallbacks();
            }
        }

        /// <summary>
        /// Asks where to save the report and saves it; the result is OK once it was saved. A report
        /// that saves no file of its own shows nothing here (None).
        /// </summary>
        public virtual DialogResult ShowExportDialog(IWin32Window owner, bool runReportFirst)
        {
            ShowExportReportDialog(runReportFirst);
            return DialogResult.None;
        }

        /// <summary>
        /// The report's settings dialog; OK commits the changes. With maintainAspect, the graph
        /// width and height keep their ratio while edited.
        /// </summary>
        public DialogResult ShowPropertiesDialog(IWin32Window owner, bool maintainAspect)
        {
            using (var dialog = new EditReportSettingsDialog(this, ReportInfoState, maintainAspect))
            {
                return dialog.ShowDialog(owner);
            }
        }

        /// <summary>
        /// Makes a Word layout of the report's data at the path (WordExport.CreateLayout): a new
        /// file, or the measurements getMeasurements picks added to the layout there. False when
        /// nothing was picked.
        /// </summary>
        public bool CreateReportLayoutFile(string path, bool newFile, Func<List<XmlNode>, List<string>, List<XmlNode>> getMeasurements, ReportRenderOptions options)
        {
            return WordExport.CreateLayout(path, newFile, getMeasurements, options, GetReportXmlDocument(options, false, new XmlDocument()));
        }

        protected abstract void ShowExportReportDialog(bool runReportFirst);

        protected abstract void ShowReportPropertiesDialog();

        /// <summary>Saves the report's data as text or as a spreadsheet.</summary>
        public abstract void ExportTextOrXls(string fileName, bool append);

        /// <summary>
        /// The file dialog filter of an export format, e.g. "Pdf (*.pdf)|*.pdf"; with allFiles,
        /// "All files (*.*)|*.*" follows it.
        /// </summary>
        public static string GetExportFileFilter(ReportExportFormat format, bool allFiles)
        {
            string extension = GetExportFileExtension(format);
            string filter = string.Format("{0} (*{1})|*{1}", ResourceService.GetString(format), extension);
            return allFiles ? filter + "|All files (*.*)|*.*" : filter;
        }

        private static string GetExportFileExtension(ReportExportFormat format)
        {
            switch (format)
            {
                case ReportExportFormat.Pdf: return PdfExport.FileExtension;
                case ReportExportFormat.Html: return HtmlExport.FileExtension;
                case ReportExportFormat.Rtf: return RtfExport.FileExtension;
                case ReportExportFormat.Xlsx: return ".xlsx";
                case ReportExportFormat.Text: return ".txt";
                case ReportExportFormat.Matlab: return ".mat";
                default: throw ApiExtensions.MakeException(APError.ReportExportFormatNotSupported);
            }
        }

        /// <summary>
        /// Saves the last run of the report in the format of the filter (GetExportFileFilter):
        /// PDF, RTF and HTML where the report was laid out, text and spreadsheets from the
        /// report's data, text, spreadsheet or MAT file (appended to the file when the behavior
        /// says so).
        /// </summary>
        public void SaveReport(string fileName, string filter, ReportUpdateBehavior behavior)
        {
            string extension = filter.Substring(filter.IndexOf("|*", StringComparison.Ordinal) + 2).Split('|')[0];
            var report = ActiveReportObject;
            if (extension == PdfExport.FileExtension)
            {
                if (report == null) ReportProcess.ExportPdf(fileName);
                else PdfExport.Export(report, Settings.GetRenderingOptions().title, fileName);
            }
            else if (extension == RtfExport.FileExtension)
            {
                if (report == null) ReportProcess.ExportRtf(fileName);
                else RtfExport.Export(report, fileName);
            }
            else if (extension == HtmlExport.FileExtension)
            {
                if (report == null) ReportProcess.ExportHtml(fileName);
                else HtmlExport.Export(report, Settings.GetRenderingOptions().title, fileName);
            }
            else if (extension == GetExportFileExtension(ReportExportFormat.Xlsx) || extension == GetExportFileExtension(ReportExportFormat.Text)
                     || extension == GetExportFileExtension(ReportExportFormat.Matlab))
            {
                ExportTextOrXls(fileName, behavior == ReportUpdateBehavior.Append);
            }
            else
            {
                throw ApiExtensions.MakeException(APError.ReportExportFormatNotSupported);
            }
        }

        /// <summary>
        /// Starts the viewer process from the program's folder with a name of this program's own:
        /// the process holds the mutex of that name until it has published itself on the IPC
        /// channel of that port name.
        /// </summary>
        private static IReportProcess StartReportProcess()
        {
            string name = "FenmeVio.ReportViewer." + Process.GetCurrentProcess().Id.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (callbackChannel == null)
            {
                // The program's end of the channel also serves the callbacks it hands the viewer.
                var serverProvider = new BinaryServerFormatterSinkProvider { TypeFilterLevel = TypeFilterLevel.Full };
                callbackChannel = new IpcChannel(new Hashtable { { "name", name + ".Program" }, { "portName", name + ".Program" } }, new BinaryClientFormatterSinkProvider(), serverProvider);
                ChannelServices.RegisterChannel(callbackChannel, false);
            }

            Process.Start(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ReportProcessFileName), name);

            var watch = Stopwatch.StartNew();
            Mutex started;
            while (!Mutex.TryOpenExisting(name, out started))
            {
                if (watch.Elapsed > ReportProcessStartTimeout)
                {
                    throw ApiExtensions.MakeException(APError.ReportShowFailed);
                }
                Thread.Sleep(100);
            }
            using (started)
            {
                try
                {
                    started.WaitOne(ReportProcessStartTimeout);
                    started.ReleaseMutex();
                }
                catch (AbandonedMutexException)
                {
                    // The process ended while starting; connecting below fails then.
                }
            }
            return (IReportProcess)Activator.GetObject(typeof(IReportProcess), string.Format("ipc://{0}/{1}", name, ReportProcessObjectUri));
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                SetPrintDialogCallbacks(null, null, null);
                sections.Clear();
                Settings?.Dispose();
                Settings = null;
            }
        }

        /// <summary>
        /// The requests of the viewer process, handed to the handlers the report was given.
        /// </summary>
        private sealed class Callbacks : MarshalByRefObject, IReportCallbacks
        {
            private readonly Report report;

            public Callbacks(Report report)
            {
                this.report = report;
            }

            public override object InitializeLifetimeService() => null;

            public void ShowExportRequested() => report.ShowExportDialog(null, false);

            public void ShowPropertiesRequested() => report.ShowReportPropertiesDialog();

            public void PrintDialogRequested() => report.printDialogRequested?.Invoke();

            public void PrintDialogClosed() => report.printDialogClosed?.Invoke();

            public void ShowHelpRequested() => report.showHelpRequested?.Invoke();
        }
    }
}
