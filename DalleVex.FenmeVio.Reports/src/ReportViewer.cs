/*
 * A WinForms user control that wraps an ActiveReports viewer to show a report document and
 * reshapes the viewer's toolbar. InitializeReport first adds the extra toolbar buttons (design,
 * export and, when ManagePrintDialog is set, a replacement print button) and strips some built-in
 * tools, then binds the report's document. Clicks on the added buttons go through
 * viewer1_ToolClick and are turned into events the host subscribes to; the print button falls back
 * to ShowPrintDialog when no handler is attached. ManagePrintDialog must be set before the first
 * InitializeReport call, because the print button is only created while _printButton is still
 * null. Dispose takes the added buttons back out of the toolbar and unhooks the click handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DalleVex.FenmeVio.Reports;
using System.Windows.Forms;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.Reports.Properties;
using DataDynamics.ActiveReports.Toolbar;
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Viewer;
using DalleVex.API;
using Button = DataDynamics.ActiveReports.Toolbar.Button;


namespace DalleVex.FenmeVio.Reports
{
    public class ReportViewer : UserControl
    {
        Button _printButton;
        Button _designButton;
        Button _exportButton;

        public ReportViewer()
        {
            InitializeComponent();

            Application.DoEvents();
        }

        public bool ManagePrintDialog
        {
            get;
            set;
        }

        /// <summary>
        /// CreateExtraButtons runs first so that _designButton exists before its visibility is set.
        /// Each button is built only while its field is null, so later calls for new reports add
        /// nothing. A document with zero pages leaves the viewer disabled.
        /// </summary>
        public void InitializeReport(ActiveReport report, bool projectLocked)
        {
            CreateExtraButtons();
            if (report != null)
            {
                viewer1.Document = report.Document;
                viewer1.Enabled = report.Document.Pages.Count > 0;

            }
            else
            {
                viewer1.Document = null;
            }
            _designButton.Visible = !projectLocked;
        }

        /// <summary>
        /// With a null document the dialog is skipped but PrintDialogClosed is still raised.
        /// Page-range choices are offered only when there is more than one page. On OK the chosen
        /// settings are copied back to the document's printer before printing.
        /// </summary>
        public void ShowPrintDialog()
        {
            if (viewer1.Document != null)
            using (PrintDialog dialog = new PrintDialog())
            {
                bool showPageRange = viewer1.Document.Pages.Count > 1;
                dialog.AllowCurrentPage = showPageRange;
                dialog.AllowSelection = showPageRange;
                dialog.AllowSomePages = showPageRange;
                dialog.AllowPrintToFile = true;
                dialog.UseEXDialog = true;
                dialog.Document = viewer1.Document.Printer;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    viewer1.Document.Printer.PrinterSettings = dialog.PrinterSettings;
                    viewer1.Document.Print(false, true, true);
                }
            }
            lock (this)
            {
                if (PrintDialogClosed != null)
                {
                    PrintDialogClosed(this, EventArgs.Empty);
                }
            }
        }

        public void ShowFindDialog()
        {
            viewer1.ShowFindDialog();
        }

        private void CreateExtraButtons()
        {
            ToolsCollection tools = viewer1.Toolbar.Tools;
            // The design button is inserted at index 0 and the post-increment leaves
            // insertPosition at 1, so the export button lands right after it.
            int insertPosition = 0;

            if(_designButton == null)
            {
                _designButton = new Button()
                {
                    ButtonStyle = ButtonStyle.PushButton,
                    Enabled = true,
                    Id = 777,
                    ToolTip = Resources.TooltipEditReportProperties,
                    Caption = Resources.TooltipEditReportProperties,
                    Visible = true
                };

                // The image is appended to the toolbar's image list, so its index is the last
                // slot, Count - 1.
                viewer1.Toolbar.Images.Images.Add(imageList1.Images[1]);
                _designButton.ImageIndex = viewer1.Toolbar.Images.Images.Count - 1;

                // Remove the design and preview tabs in lower toolbar
                tools.RemoveAt(0);
                // After the first tool is removed, the design button takes its place at the front
                // of the toolbar.
                tools.Insert(insertPosition++, _designButton);

                // The ids are those named in the inline comments; the design and default tools
                // also lose the separator just before them, while the TOC tool keeps its
                // neighbour.
                RemoveToolbarItem(tools, 19/*ToolIDs.ptSDesign*/, true);
                RemoveToolbarItem(tools, 20/*ToolIDs.ptSTOC*/, false);
                RemoveToolbarItem(tools, 22/*ToolIDs.ptSDefault*/, true);
            }

            if (_exportButton == null)
            {
                 _exportButton = new DataDynamics.ActiveReports.Toolbar.Button()
                {
                    ButtonStyle = ButtonStyle.DefaultButton,
                    Enabled = true,
                    Id = 779,
                    ToolTip = Resources.TooltipExportReport,
                    Caption = Resources.TooltipExportReport,
                    Visible = true
                };

                viewer1.Toolbar.Images.Images.Add(imageList1.Images[2]);
                _exportButton.ImageIndex = viewer1.Toolbar.Images.Images.Count - 1;
                tools.Insert(insertPosition, _exportButton);
            }

            // The built-in print tool (id 2) is swapped in place. The new button copies its style,
            // tooltip, caption and image and is inserted at its index, and then the original is
            // removed, so print clicks arrive in viewer1_ToolClick.
            if (_printButton == null && ManagePrintDialog)
            {
                Button builtInPrintButton = (Button) tools.ToolById(2/*ToolIDs.TtPrint*/);
                _printButton = new DataDynamics.ActiveReports.Toolbar.Button()
                {
                    ButtonStyle = builtInPrintButton.ButtonStyle,
                    Enabled = true,
                    Id = 780,
                    ToolTip = builtInPrintButton.ToolTip,
                    Caption = builtInPrintButton.Caption,
                    ImageIndex = builtInPrintButton.ImageIndex,
                    Visible = true
                };
                tools.Insert(tools.IndexOf(builtInPrintButton), _printButton);
                tools.Remove(builtInPrintButton);

            }
        }

        /// <summary>
        /// Finds the tool by id, and when removePrecedingSeparator is set it also removes the tool
        /// one index before it. That tool is expected to be a separator.
        /// </summary>
        private static void RemoveToolbarItem(ToolsCollection tools, int id, bool removePrecedingSeparator)
        {
            Tool tool = (Tool)tools.ToolById(id);
            if (removePrecedingSeparator)
                tools.RemoveAt(tools.IndexOf(tool) - 1);
            tools.Remove(tools.ToolById(id));
        }

        
        
        /// <summary>
        /// The clicked tool is compared by reference with the three added buttons. Clicks on any
        /// other tool get no handling here.
        /// </summary>
        private void viewer1_ToolClick(object sender, ToolClickEventArgs e)
        {
            if (e.Tool == _designButton)
            {
                lock (this)
                {
                    if (ShowPropertiesRequested != null)
                    {
                        ShowPropertiesRequested(this, EventArgs.Empty);
                    }
                }
            }
            else if(e.Tool == _exportButton)
            {
                lock (this)
                {
                    if (ShowExportRequested != null)
                    {
                        ShowExportRequested(this, EventArgs.Empty);
                    }
                }
            }
            else if (e.Tool == this._printButton)
            {
                lock (this)
                {
                    // A host that handles PrintDialogRequested takes over showing the dialog;
                    // otherwise the control shows its own through ShowPrintDialog.
                    if (PrintDialogRequested != null)
                    {
                        PrintDialogRequested(this, EventArgs.Empty);
                    }
                    else
                    {
                        this.ShowPrintDialog();
                    }
                }
            }
        }

        public event EventHandler ShowPropertiesRequested;
        public event EventHandler ShowExportRequested;
        public event EventHandler PrintDialogRequested;
        public event EventHandler PrintDialogClosed;

        /// <summary>
        /// Requires InitializeReport to have run, because _designButton is only created there.
        /// </summary>
        public void OnLockedChanged(bool projectLocked)
        {
            _designButton.Visible = !projectLocked;
        }

        /// <summary>
        /// Each added button is removed from the toolbar before it is disposed, and its field is
        /// nulled so a repeated call skips it. The ToolClick handler wired in InitializeComponent
        /// is detached here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                if (_designButton != null)
                {
                    viewer1.Toolbar.Tools.Remove(_designButton);
                    _designButton.Dispose();
                    _designButton = null;
                }

                if (_exportButton != null)
                {
                    viewer1.Toolbar.Tools.Remove(_exportButton);
                    _exportButton.Dispose();
                    _exportButton = null;
                }


                if (_printButton != null)
                {
                    viewer1.Toolbar.Tools.Remove(_printButton);
                    _printButton.Dispose();
                    _printButton = null;
                }

                viewer1.ToolClick -= new DataDynamics.ActiveReports.Toolbar.ToolClickEventHandler(this.viewer1_ToolClick);
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private IContainer components;
        private Panel panelItems;
        private DataDynamics.ActiveReports.Viewer.Viewer viewer1;
        private ImageList imageList1;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportViewer));
            this.panelItems = new System.Windows.Forms.Panel();
            this.viewer1 = new DataDynamics.ActiveReports.Viewer.Viewer();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panelItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelItems
            // 
            this.panelItems.BackColor = System.Drawing.SystemColors.Control;
            this.panelItems.Controls.Add(this.viewer1);
            resources.ApplyResources(this.panelItems, "panelItems");
            this.panelItems.Name = "panelItems";
            // 
            // viewer1
            // 
            this.viewer1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.viewer1, "viewer1");
            this.viewer1.Document = new DataDynamics.ActiveReports.Document.Document("ARNet Document");
            this.viewer1.Name = "viewer1";
            this.viewer1.ReportViewer.CurrentPage = 0;
            this.viewer1.ReportViewer.MultiplePageCols = 3;
            this.viewer1.ReportViewer.MultiplePageRows = 2;
            this.viewer1.ReportViewer.ViewType = DataDynamics.ActiveReports.Viewer.ViewType.MultiplePages;
            this.viewer1.TableOfContents.Enabled = false;
            this.viewer1.TableOfContents.Text = "Table Of Contents";
            this.viewer1.TableOfContents.Width = 200;
            this.viewer1.TabTitleLength = 35;
            this.viewer1.Toolbar.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.viewer1.Toolbar.RenderMode = DataDynamics.ActiveReports.Viewer.ToolbarRenderMode.System;
            this.viewer1.ToolClick += new DataDynamics.ActiveReports.Toolbar.ToolClickEventHandler(this.viewer1_ToolClick);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Refresh.png");
            this.imageList1.Images.SetKeyName(1, "Designer.png");
            this.imageList1.Images.SetKeyName(2, "save.png");
            // 
            // ReportViewer
            // 
            this.Controls.Add(this.panelItems);
            resources.ApplyResources(this, "$this");
            this.Name = "ReportViewer";
            this.panelItems.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

    }
}
