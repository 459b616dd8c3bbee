/*
 * Shows a report in a dialog in one of two modes, chosen by Report.RunReportOutOfProcess. In
 * process, a ReportViewer control fills the form; out of process, the window of the report's
 * separate process is reparented into panelReportViewer and resized with the form.
 * InitializeReport swaps the report the form listens to: it attaches ReportCompleted and the
 * print-dialog callbacks and detaches them from any previous report. Closing passes null to it so
 * the last report is released. Out-of-process printing runs through a hidden modal form that stays
 * open until the process reports that its print dialog has closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DalleVex.API;
using DalleVex.AppServices;
using DalleVex.FenmeVio.Controls;
using DalleVex.FenmeVio.Properties;
using DalleVex.FenmeVio.State.Facade;
using DalleVex.FenmeVio.UserModel;
using DalleVex.Common;
using DalleVex.Common.Controls;
using DalleVex.Components;
using DalleVex.Core;
using DalleVex.UiServices;

namespace DalleVex.FenmeVio.Reports
{
    internal class ViewReportDialog : Form
    {
        /// <summary>
        /// Preference key made of the form Name, with Process appended in out-of-process mode, so
        /// each mode keeps its own saved placement.
        /// </summary>
        private readonly string windowKeyName;
        
        public ViewReportDialog()
        {
            InitializeComponent();

            Icon = StaticResources.AppIcon;
        }

        /// <summary>
        /// reportViewer1 is created only here and only for in-process reports, so it stays null in
        /// out-of-process mode and the print and find handlers branch on _reportProcess instead.
        /// </summary>
        public ViewReportDialog(Report report) : this()
        {
            windowKeyName = string.Format("{0}{1}", Name, report.RunReportOutOfProcess ? "Process" : "");

            if (!report.RunReportOutOfProcess)
            {
                reportViewer1 = new ReportViewer { Dock = DockStyle.Fill, ContextMenuStrip = apContextMenuStrip1 };
                reportViewer1.ShowExportRequested += reportViewer1_ShowExportRequested;
                reportViewer1.ShowPropertiesRequested += reportViewer1_ShowPropertiesRequested;
                Controls.Add(reportViewer1);
                reportViewer1.BringToFront();

                helpContextProvider1.SetContextId(this, HelpContextId.ReportDialog);
            }

            InitializeReport(report);
        }

        /// <summary>
        /// Also called again for the same report after its properties are edited; detaching before
        /// attaching keeps ReportCompleted from being subscribed twice. A null argument only
        /// detaches, and the ?. guards let the viewer be reset with no report.
        /// </summary>
        public void InitializeReport(Report rpt)
        {
            if (report != null)
            {
                report.ReportCompleted -= report_ReportCompleted;
                report.SetPrintDialogCallbacks(null, null, null);
            }

            report = rpt;

            if (report != null)
            {
                report.ReportCompleted += report_ReportCompleted;
            }

            if (reportViewer1 != null)
            {
                reportViewer1.InitializeReport(report?.ActiveReportObject, OmManager.Instance.Statebase.ProjectLocked.Value);
            }

            if (report?.RunReportOutOfProcess == true)
            {
                HostProcessWindow();

                // An out-of-process report that is not yet enabled is started here;
                // report_ReportCompleted, subscribed above, then embeds its window.
                if (report.ReportEnabled == false)
                {
                    report.Run();
                }
            }
        }
        
        /// <summary>
        /// Embeds the process window only while the form is visible and the window is not yet
        /// hosted; if the form has not been shown yet, OnLoad does the same embedding later.
        /// </summary>
        private void report_ReportCompleted(object sender, EventArgs e)
        {
            if (!report.RunReportOutOfProcess)
            {
                return;
            }

            if (_reportProcess == null)
            {
                HostProcessWindow();
            }

            if (Visible && !_reportProcess.IsHosted)
            {
                // The process returns its window handle as a string, which is parsed to a long
                // before being wrapped in an IntPtr for reparenting into the panel.
                IntPtr reportWindowHandle = new IntPtr(long.Parse(_reportProcess.PrepareForHostingInTelviRixAndReturnWindowHandle()));
                Win32ImportMethods.SetParentAndUpdateWindow(reportWindowHandle, panelReportViewer.Handle);
                _reportProcess.MoveWindow(0, 0, panelReportViewer.Width, panelReportViewer.Height);
                Activate();
            }
        }

        /// <summary>
        /// Takes the report's process only if none is held yet. It registers this form's print and
        /// help handlers with no close callback, because ModalPrintDialogForm supplies that one
        /// while it is open.
        /// </summary>
        private void HostProcessWindow()
        {
            if (_reportProcess == null && report.ReportProcess != null)
            {
                _reportProcess = report.ReportProcess;
            }

            report.SetPrintDialogCallbacks(OnPrintDialogRequested, null, OnShowHelpRequested);
        }

        private void OnShowHelpRequested()
        {
            InvokeServices.DoInvoke(() =>
            {
                menuButtonItemHelp_Activate(this, EventArgs.Empty);
            });

        }

        /// <summary>
        /// Keeps the hosted process window filling the panel; in in-process mode _reportProcess is
        /// null and the viewer's Dock.Fill handles layout.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            _reportProcess?.MoveWindow(0, 0, panelReportViewer.Width, panelReportViewer.Height);
        }

        /// <summary>
        /// Preferences are restored before embedding, so the MoveWindow call sizes the process
        /// window to the restored panel.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (!report.RunReportOutOfProcess)
            {
                Text = Resources.MiniReport_Title;
            }
            base.OnLoad(e);

            WindowUtilities.RestoreWindowPreferences(this, windowKeyName);

            if (_reportProcess != null && !_reportProcess.IsHosted)
            {
                IntPtr reportWindowHandle = new IntPtr(long.Parse(_reportProcess.PrepareForHostingInTelviRixAndReturnWindowHandle()));
                Win32ImportMethods.SetParentAndUpdateWindow(reportWindowHandle, panelReportViewer.Handle);
                _reportProcess.MoveWindow(0, 0, panelReportViewer.Width, panelReportViewer.Height);
                Activate();
            }
        }

        /// <summary>
        /// Runs only when closing is not cancelled. The process window is handed back with
        /// HostInProcess before the reference is dropped, and then InitializeReport(null) detaches
        /// all report callbacks.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            if (!e.Cancel)
            {
                if (_reportProcess != null)
                {
                    _reportProcess.HostInProcess();
                    _reportProcess = null;
                }
                InitializeReport(null);
            }
        }

        /// <summary>
        /// Uses the same windowKeyName as OnLoad, so the next dialog in the same mode restores this
        /// placement.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            WindowUtilities.SaveWindowPreferences(this, windowKeyName, PreferencesType.UserSv);
            base.OnFormClosed(e);
        }

        /// <summary>
        /// Routes through buttonOK, whose DialogResult is OK, so the menu item closes the form with
        /// the same result as the button.
        /// </summary>
        private void menuButtonItemClose_Activate(object sender, EventArgs e)
        {
            buttonOK.PerformClick();
        }

        /// <summary>
        /// Called when the report asks for a print dialog, with the work passed to
        /// InvokeServices.BeginInvoke. After the hidden modal form returns, the callbacks are
        /// registered again without OnPrintDialogClosed, which belongs to the disposed form.
        /// </summary>
        private void OnPrintDialogRequested()
        {
            InvokeServices.BeginInvoke(() =>
            {
                using (ModalPrintDialogForm form = new ModalPrintDialogForm(report, OnPrintDialogRequested, OnShowHelpRequested))
                    {
                    form.ShowDialog(this.Owner);
                    report.SetPrintDialogCallbacks(OnPrintDialogRequested, null, OnShowHelpRequested);
                }
            });
        }

        /// <summary>
        /// Out of process, the hidden ModalPrintDialogForm blocks the owner until the process
        /// reports that the dialog has closed; in process, the viewer shows its own print dialog.
        /// </summary>
        private void menuButtonItemPrint_Activate(object sender, EventArgs e)
        {
            if (_reportProcess != null)
            {
                    using (ModalPrintDialogForm form = new ModalPrintDialogForm(report, OnPrintDialogRequested, OnShowHelpRequested))
                {
                    form.ShowDialog(this.Owner);
                }
                }
                else
                {
                reportViewer1.ShowPrintDialog();
            }
        }

        private void menuButtonItemExport_Activate(object sender, EventArgs e)
        {
            report.ShowExportDialog(this, false);
        }

        private void menuButtonItemHelp_Activate(object sender, EventArgs e)
        {
            helpContextProvider1.ShowHelp(this);
        }

        /// <summary>
        /// Activating the form and running DoEvents lets pending messages, including the
        /// activation, be handled before the process is asked for its find dialog.
        /// </summary>
        private void menuButtonItemFind_Activate(object sender, EventArgs e)
        {
            if (_reportProcess != null)
            {
                Activate();
                System.Windows.Forms.Application.DoEvents();
                _reportProcess.ShowFindDialog();
            }
            else
            {
                reportViewer1.ShowFindDialog();
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void menuButtonItemEditReportSettings_Activate(object sender, EventArgs e)
        {
            if (report.ShowPropertiesDialog(this, true) == DialogResult.OK)
            {
                InitializeReport(report);
            }
        }

        /// <summary>
        /// Re-evaluated each time the File menu opens, so print and export follow the current
        /// ReportEnabled value and property editing is hidden while the project is locked.
        /// </summary>
        private void fileToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            bool reportIsEnabled = report.ReportEnabled;
            printToolStripMenuItem.Enabled = reportIsEnabled;
            exportToolStripMenuItem.Enabled = reportIsEnabled;
            editPropertiesToolStripMenuItem.Visible = !OmManager.Instance.Statebase.ProjectLocked.Value;
        }

        private void reportViewer1_ShowExportRequested(object sender, EventArgs e)
        {
            report.ShowExportDialog(this, false);
        }

        private void reportViewer1_ShowPropertiesRequested(object sender, EventArgs e)
        {
            if (report.ShowPropertiesDialog(this, true) == DialogResult.OK)
            {
                InitializeReport(report);
            }
        }

        /// <summary>
        /// Removes the report callbacks and viewer event handlers so that neither the report nor
        /// the viewer keeps references to this form's handlers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (report != null)
                {
                    report.ReportCompleted -= report_ReportCompleted;
                    report.SetPrintDialogCallbacks(null, null, null);
                    report = null;
                }

                _reportProcess = null;
                
                buttonHelp.Click -= menuButtonItemHelp_Activate;

                if (reportViewer1 != null)
                {
                    reportViewer1.ShowExportRequested -= reportViewer1_ShowExportRequested;
                    reportViewer1.ShowPropertiesRequested -= reportViewer1_ShowPropertiesRequested;
                    reportViewer1 = null;
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the File, Edit and Help menus, the OK and Help buttons and the context menu, and
        /// wires their handlers; three entries share menuButtonItemHelp_Activate.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ViewReportDialog));
            panel1 = new Panel();
            buttonOK = new Button();
            buttonHelp = new Button();
            imageManager1 = new ImageManager(components);
            apMenuStrip1 = new APMenuStrip(components);
            fileToolStripMenuItem = new ToolStripMenuItem();
            printToolStripMenuItem = new ToolStripMenuItem();
            exportToolStripMenuItem = new ToolStripMenuItem();
            editPropertiesToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator1 = new ToolStripSeparator();
            closeToolStripMenuItem = new ToolStripMenuItem();
            editToolStripMenuItem = new ToolStripMenuItem();
            findToolStripMenuItem = new ToolStripMenuItem();
            helpToolStripMenuItem = new ToolStripMenuItem();
            helpOnThisTopicToolStripMenuItem = new ToolStripMenuItem();
            apContextMenuStrip1 = new APContextMenuStrip(components);
            helpToolStripMenuItem1 = new ToolStripMenuItem();
            helpContextProvider1 = new HelpContextProvider(components);
            panelReportViewer = new Panel();
            panel1.SuspendLayout();
            apMenuStrip1.SuspendLayout();
            apContextMenuStrip1.SuspendLayout();
            SuspendLayout();
            panel1.BackColor = SystemColors.Control;
            helpContextProvider1.SetContextId(panel1, HelpContextId.None);
            panel1.Controls.Add(buttonOK);
            panel1.Controls.Add(buttonHelp);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            resources.ApplyResources(buttonOK, "buttonOK");
            imageManager1.SetAPImageList(buttonOK, "(none)");
            helpContextProvider1.SetContextId(buttonOK, HelpContextId.None);
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Name = "buttonOK";
            buttonOK.Click += buttonOK_Click;
            resources.ApplyResources(buttonHelp, "buttonHelp");
            imageManager1.SetAPImageList(buttonHelp, "(none)");
            helpContextProvider1.SetContextId(buttonHelp, HelpContextId.None);
            buttonHelp.Name = "buttonHelp";
            buttonHelp.Click += menuButtonItemHelp_Activate;
            imageManager1.SetAPImageList(apMenuStrip1, "ImageManager");
            apMenuStrip1.ColorMode = APColorMode.System;
            helpContextProvider1.SetContextId(apMenuStrip1, HelpContextId.None);
            apMenuStrip1.CustomImageList = null;
            apMenuStrip1.Items.AddRange(new ToolStripItem[] { fileToolStripMenuItem, editToolStripMenuItem, helpToolStripMenuItem });
            resources.ApplyResources(apMenuStrip1, "apMenuStrip1");
            apMenuStrip1.Name = "apMenuStrip1";
            fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { printToolStripMenuItem, exportToolStripMenuItem, editPropertiesToolStripMenuItem, toolStripSeparator1, closeToolStripMenuItem });
            resources.ApplyResources(fileToolStripMenuItem, "fileToolStripMenuItem");
            apMenuStrip1.SetImageIndex(fileToolStripMenuItem, -1);
            fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            fileToolStripMenuItem.DropDownOpening += fileToolStripMenuItem_DropDownOpening;
            resources.ApplyResources(printToolStripMenuItem, "printToolStripMenuItem");
            apMenuStrip1.SetImageIndex(printToolStripMenuItem, ImageIndex.PrintDocumentHS);
            printToolStripMenuItem.Name = "printToolStripMenuItem";
            printToolStripMenuItem.Click += menuButtonItemPrint_Activate;
            resources.ApplyResources(exportToolStripMenuItem, "exportToolStripMenuItem");
            apMenuStrip1.SetImageIndex(exportToolStripMenuItem, ImageIndex.Export);
            exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            exportToolStripMenuItem.Click += menuButtonItemExport_Activate;
            resources.ApplyResources(editPropertiesToolStripMenuItem, "editPropertiesToolStripMenuItem");
            apMenuStrip1.SetImageIndex(editPropertiesToolStripMenuItem, ImageIndex.Properties);
            editPropertiesToolStripMenuItem.Name = "editPropertiesToolStripMenuItem";
            editPropertiesToolStripMenuItem.Click += menuButtonItemEditReportSettings_Activate;
            apMenuStrip1.SetImageIndex(toolStripSeparator1, -1);
            toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(toolStripSeparator1, "toolStripSeparator1");
            apMenuStrip1.SetImageIndex(closeToolStripMenuItem, -1);
            closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            resources.ApplyResources(closeToolStripMenuItem, "closeToolStripMenuItem");
            closeToolStripMenuItem.Click += menuButtonItemClose_Activate;
            editToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { findToolStripMenuItem });
            resources.ApplyResources(editToolStripMenuItem, "editToolStripMenuItem");
            apMenuStrip1.SetImageIndex(editToolStripMenuItem, -1);
            editToolStripMenuItem.Name = "editToolStripMenuItem";
            resources.ApplyResources(findToolStripMenuItem, "findToolStripMenuItem");
            apMenuStrip1.SetImageIndex(findToolStripMenuItem, ImageIndex.Find);
            findToolStripMenuItem.Name = "findToolStripMenuItem";
            findToolStripMenuItem.Click += menuButtonItemFind_Activate;
            helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { helpOnThisTopicToolStripMenuItem });
            resources.ApplyResources(helpToolStripMenuItem, "helpToolStripMenuItem");
            apMenuStrip1.SetImageIndex(helpToolStripMenuItem, -1);
            helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            apMenuStrip1.SetImageIndex(helpOnThisTopicToolStripMenuItem, -1);
            helpOnThisTopicToolStripMenuItem.Name = "helpOnThisTopicToolStripMenuItem";
            resources.ApplyResources(helpOnThisTopicToolStripMenuItem, "helpOnThisTopicToolStripMenuItem");
            helpOnThisTopicToolStripMenuItem.Click += menuButtonItemHelp_Activate;
            imageManager1.SetAPImageList(apContextMenuStrip1, "ImageManager");
            helpContextProvider1.SetContextId(apContextMenuStrip1, HelpContextId.None);
            apContextMenuStrip1.CustomImageList = null;
            apContextMenuStrip1.Items.AddRange(new ToolStripItem[] { helpToolStripMenuItem1 });
            apContextMenuStrip1.Name = "apContextMenuStrip1";
            resources.ApplyResources(apContextMenuStrip1, "apContextMenuStrip1");
            apContextMenuStrip1.SetImageIndex(helpToolStripMenuItem1, -1);
            helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
            resources.ApplyResources(helpToolStripMenuItem1, "helpToolStripMenuItem1");
            helpToolStripMenuItem1.Click += menuButtonItemHelp_Activate;
            helpContextProvider1.CustomHelpFile = null;
            helpContextProvider1.SetContextId(panelReportViewer, HelpContextId.None);
            resources.ApplyResources(panelReportViewer, "panelReportViewer");
            panelReportViewer.Name = "panelReportViewer";
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.AppWorkspace;
            helpContextProvider1.SetContextId(this, HelpContextId.ViewReport);
            Controls.Add(panelReportViewer);
            Controls.Add(panel1);
            Controls.Add(apMenuStrip1);
            KeyPreview = true;
            MainMenuStrip = apMenuStrip1;
            Name = "ViewReportDialog";
            ShowInTaskbar = false;
            panel1.ResumeLayout(false);
            apMenuStrip1.ResumeLayout(false);
            apMenuStrip1.PerformLayout();
            apContextMenuStrip1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Set by HostProcessWindow from report.ReportProcess; non-null means an out-of-process
        /// window to host. It is cleared on closing and on disposal.
        /// </summary>
        private IReportProcess _reportProcess;

        private IContainer components;

        private Panel panel1;

        protected Button buttonOK;

        protected Button buttonHelp;

        private ImageManager imageManager1;

        private HelpContextProvider helpContextProvider1;

        private APMenuStrip apMenuStrip1;

        private ToolStripMenuItem fileToolStripMenuItem;

        private ToolStripMenuItem printToolStripMenuItem;

        private ToolStripMenuItem exportToolStripMenuItem;

        private ToolStripMenuItem editPropertiesToolStripMenuItem;

        private ToolStripSeparator toolStripSeparator1;

        private ToolStripMenuItem closeToolStripMenuItem;

        private ToolStripMenuItem editToolStripMenuItem;

        private ToolStripMenuItem helpToolStripMenuItem;

        private ToolStripMenuItem helpOnThisTopicToolStripMenuItem;

        private APContextMenuStrip apContextMenuStrip1;

        private ToolStripMenuItem helpToolStripMenuItem1;

        private Report report;

        private ReportViewer reportViewer1;

        private ToolStripMenuItem findToolStripMenuItem;

        private Panel panelReportViewer;

        /// <summary>
        /// Borderless, off-screen form whose only job is to give ShowDialog a modal loop while the
        /// separate process shows its print dialog; OnPrintDialogClosed closes it when the process
        /// signals that the dialog has ended.
        /// </summary>
        private class ModalPrintDialogForm : Form
        {
            private readonly IReportProcess process = null;

            public ModalPrintDialogForm(Report report, Action printDialogRequested, Action showHelpRequested)
            {
                process = report.ReportProcess;
                report.SetPrintDialogCallbacks(printDialogRequested, OnPrintDialogClosed, showHelpRequested);
                FormBorderStyle = FormBorderStyle.None;
                AppUtils.MoveWindowOffscreen(this);
            }

            private void OnPrintDialogClosed()
            {
                InvokeServices.DoInvoke(Close);
            }

            /// <summary>
            /// Disabled, hidden and zero-sized before base.OnLoad, so the form takes no input and
            /// shows nothing. The process is asked for its print dialog only once the form is
            /// loading inside ShowDialog.
            /// </summary>
            protected override void OnLoad(EventArgs e)
            {
                Enabled = false;
                Visible = false;
                Size = new Size(0, 0);

                base.OnLoad(e);
                process.ShowPrintDialog();
            }
        }
    }
}
