/*
 * Lays out an ActiveReports page with a title banner, one grouped detail band per record holding a
 * name, settings and results subreports, error text and a pass/fail picture, and a footer with run
 * date and page numbers. The constructor builds the layout and keeps the render options.
 * ReportStart creates the two subreports and attaches them, each Detail format stretches them to
 * PrintWidth before ReportController sets the picture, and Dispose releases them once.
 */
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.Common.Reports.Templates;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System;
using System.ComponentModel;
using System.Drawing;

namespace DalleVex.FenmeVio.Reports.Templates
{
    public class BlankReportTemplate : ActiveReport
    {
        #region Designer Generated Code
        private ReportHeader ReportHeader;
        private PageHeader PageHeader;
        private Picture PictureBannerFill;
        private Label LabelTitle;
        private Detail Detail;
        private PageFooter PageFooter;
        private ReportInfo reportInfoPageNumbers;
        private ReportInfo reportInfoDateTime;
        private TextBox TextBoxName;
        private TextBox TextBoxError;
        private SubReport subReportResults;
        private SubReport subReportSettings;
        private Picture picturePassFailError;
        private GroupHeader groupHeader1;
        private GroupFooter groupFooter1;
        private ReportFooter ReportFooter;
        private bool disposed;

        public void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(BlankReportTemplate));
            this.Detail = new DataDynamics.ActiveReports.Detail();
            this.TextBoxError = new DataDynamics.ActiveReports.TextBox();
            this.TextBoxName = new DataDynamics.ActiveReports.TextBox();
            this.subReportResults = new DataDynamics.ActiveReports.SubReport();
            this.subReportSettings = new DataDynamics.ActiveReports.SubReport();
            this.picturePassFailError = new DataDynamics.ActiveReports.Picture();
            this.ReportHeader = new DataDynamics.ActiveReports.ReportHeader();
            this.ReportFooter = new DataDynamics.ActiveReports.ReportFooter();
            this.PageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.PictureBannerFill = new DataDynamics.ActiveReports.Picture();
            this.LabelTitle = new DataDynamics.ActiveReports.Label();
            this.PageFooter = new DataDynamics.ActiveReports.PageFooter();
            this.reportInfoPageNumbers = new DataDynamics.ActiveReports.ReportInfo();
            this.reportInfoDateTime = new DataDynamics.ActiveReports.ReportInfo();
            this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.TextBoxError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBoxName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturePassFailError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBannerFill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportInfoPageNumbers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportInfoDateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.CanShrink = true;
            this.Detail.ColumnSpacing = 0F;
            this.Detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.TextBoxError,
            this.TextBoxName,
            this.subReportSettings,
            this.subReportResults,
            this.picturePassFailError});
            this.Detail.Height = 0.6145833F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            this.Detail.Format += new System.EventHandler(this.Detail_Format);
            // 
            // TextBoxError
            // 
            this.TextBoxError.CanShrink = true;
            this.TextBoxError.DataField = "@ErrorMessage";
            this.TextBoxError.Height = 0.1875F;
            this.TextBoxError.Left = 0.25F;
            this.TextBoxError.Name = "TextBoxError";
            this.TextBoxError.Text = null;
            this.TextBoxError.Top = 0.375F;
            this.TextBoxError.Width = 6.375F;
            // 
            // TextBoxName
            // 
            this.TextBoxName.DataField = "@Name";
            this.TextBoxName.Height = 0.1875F;
            this.TextBoxName.Left = 0F;
            this.TextBoxName.Name = "TextBoxName";
            this.TextBoxName.Style = "background-color: LightGrey";
            this.TextBoxName.Text = null;
            this.TextBoxName.Top = 0F;
            this.TextBoxName.Width = 6.625F;
            // 
            // subReportResults
            // 
            this.subReportResults.CloseBorder = false;
            this.subReportResults.DataField = "Results/Result";
            this.subReportResults.Height = 0.0625F;
            this.subReportResults.Left = 0F;
            this.subReportResults.Name = "subReportResults";
            this.subReportResults.Report = null;
            this.subReportResults.ReportName = "ResultsSubReport";
            this.subReportResults.Top = 0.25F;
            this.subReportResults.Width = 6.625F;
            //
            // subReportSettings
            //
            this.subReportSettings.CloseBorder = false;
            this.subReportSettings.DataField = "Settings/Setting";
            this.subReportSettings.Height = 0.0625F;
            this.subReportSettings.Left = 0F;
            this.subReportSettings.Name = "subReportSettings";
            this.subReportSettings.Report = null;
            this.subReportSettings.ReportName = "SettingsSubReport";
            this.subReportSettings.Top = 0.1875F;
            this.subReportSettings.Width = 6.625F;
            //
            // picturePassFailError
            //
            this.picturePassFailError.Height = 0.2F;
            this.picturePassFailError.ImageData = null;
            this.picturePassFailError.Left = 0F;
            this.picturePassFailError.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.picturePassFailError.Name = "picturePassFailError";
            this.picturePassFailError.Top = 0.375F;
            this.picturePassFailError.Width = 0.25F;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Height = 0F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // ReportFooter
            // 
            this.ReportFooter.Height = 0F;
            this.ReportFooter.Name = "ReportFooter";
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.PictureBannerFill,
            this.LabelTitle});
            this.PageHeader.Height = 0.4472222F;
            this.PageHeader.Name = "PageHeader";
            // 
            // PictureBannerFill
            // 
            this.PictureBannerFill.Height = 0.4375F;
            this.PictureBannerFill.ImageData = null;
            this.PictureBannerFill.Left = 0F;
            this.PictureBannerFill.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.PictureBannerFill.Name = "PictureBannerFill";
            this.PictureBannerFill.PictureAlignment = DataDynamics.ActiveReports.PictureAlignment.TopLeft;
            this.PictureBannerFill.SizeMode = DataDynamics.ActiveReports.SizeModes.Zoom;
            this.PictureBannerFill.Top = 0F;
            this.PictureBannerFill.Width = 6.8125F;
            // 
            // LabelTitle
            // 
            this.LabelTitle.Height = 0.4375F;
            this.LabelTitle.HyperLink = "";
            this.LabelTitle.Left = 0.0625F;
            this.LabelTitle.Name = "LabelTitle";
            this.LabelTitle.Style = "color: White; font-size: 12pt; font-weight: bold; vertical-align: middle";
            this.LabelTitle.Text = "Test Report";
            this.LabelTitle.Top = 0F;
            this.LabelTitle.Width = 3.8125F;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.reportInfoPageNumbers,
            this.reportInfoDateTime});
            this.PageFooter.Height = 0.2076389F;
            this.PageFooter.Name = "PageFooter";
            this.PageFooter.Format += new System.EventHandler(this.PageFooter_Format);
            // 
            // reportInfoPageNumbers
            // 
            this.reportInfoPageNumbers.FormatString = "Page {PageNumber} of {PageCount}";
            this.reportInfoPageNumbers.Height = 0.1875F;
            this.reportInfoPageNumbers.Left = 4F;
            this.reportInfoPageNumbers.Name = "reportInfoPageNumbers";
            this.reportInfoPageNumbers.Style = "text-align: right";
            this.reportInfoPageNumbers.Top = 0F;
            this.reportInfoPageNumbers.Width = 2.5625F;
            // 
            // reportInfoDateTime
            // 
            this.reportInfoDateTime.FormatString = "{RunDateTime:M/d/yyyy h:mm tt}";
            this.reportInfoDateTime.Height = 0.1875F;
            this.reportInfoDateTime.Left =0F;
            this.reportInfoDateTime.Name = "reportInfoDateTime";
            this.reportInfoDateTime.Style = "";
            this.reportInfoDateTime.Top = 0F;
            this.reportInfoDateTime.Width = 2F;
            // 
            // groupHeader1
            // 
            this.groupHeader1.DataField = "@Name";
            this.groupHeader1.Height = 0F;
            this.groupHeader1.Name = "groupHeader1";
            this.groupHeader1.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0.031F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // BlankReportTemplate
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 6.625F;
            this.Sections.Add(this.ReportHeader);
            this.Sections.Add(this.PageHeader);
            this.Sections.Add(this.groupHeader1);
            this.Sections.Add(this.Detail);
            this.Sections.Add(this.groupFooter1);
            this.Sections.Add(this.PageFooter);
            this.Sections.Add(this.ReportFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule(resources.GetString("$this.StyleSheet"), "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: inherit; font-style: inherit; font-variant: inherit; font-weight: bold; font-size: 16pt; font-size-adjust: inherit; font-stretch: inherit", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-style: italic; font-variant: inherit; font-weight: bold; font-size: 14pt; font-size-adjust: inherit; font-stretch: inherit", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: inherit; font-style: inherit; font-variant: inherit; font-weight: bold; font-size: 13pt; font-size-adjust: inherit; font-stretch: inherit", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.BlankReportTemplate_ReportStart);
            this.PageStart += new System.EventHandler(this.BlankReportTemplate_PageStart);
            ((System.ComponentModel.ISupportInitialize)(this.TextBoxError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBoxName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturePassFailError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBannerFill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LabelTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportInfoPageNumbers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportInfoDateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

        private readonly ReportRenderOptions _reportOptions;

        public BlankReportTemplate(ReportRenderOptions reportOptions)
        {            
            InitializeComponent();
            // Stored after the layout is built; ReportStart passes these options to ResultsSub,
            // and PageStart reads ShowSummaryOnly.
            _reportOptions = reportOptions;
        }
        
        private ResultsSub resultsSub;
        private ParamsSub paramsSub;
        /// <summary>
        /// Reads paramsSub and resultsSub, which are null until ReportStart has run.
        /// </summary>
        private void Detail_Format(object sender, EventArgs e)
        {
            paramsSub.PrintWidth = PrintWidth;
            subReportSettings.Width = PrintWidth;

            resultsSub.PrintWidth = PrintWidth;
            subReportResults.Width = PrintWidth;

            // The error text fills the space right of the pass/fail picture, e.g. 6.625 - 0.25 =
            // 6.375 inches, starting at its 0.25 left offset.
            TextBoxError.Width = PrintWidth - picturePassFailError.Width;

            ReportController.UpdatePassFailImage(this, picturePassFailError);
        }

        private void PageFooter_Format(object sender, EventArgs e)
        {
            // Right-aligns the page counter on the print width, e.g. 6.625 - 2.5625 = 4.0625.
            reportInfoPageNumbers.Left = PrintWidth - reportInfoPageNumbers.Width;
        }

        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (paramsSub != null)
                {
                    // Each subreport's rendered document is released before the subreport itself.
                    paramsSub.Document.Dispose();
                    paramsSub.Dispose();
                    paramsSub = null;
                }
                if (resultsSub != null)
                {
                    resultsSub.Document.Dispose();
                    resultsSub.Dispose();
                    resultsSub = null;
                }
                UserData = null;
                base.Dispose(disposing);
            }
            // Set even when already disposed, so any later call skips all cleanup.
            disposed = true;
        }

        private void BlankReportTemplate_ReportStart(object sender, EventArgs e)
        {
            // The null checks make the subreports get created and attached only once, so running
            // the report again reuses them.
            if (paramsSub == null)
            {
                paramsSub = new ParamsSub();
                subReportSettings.Report = paramsSub;                
            }

            if (resultsSub == null)
            {
                resultsSub = new ResultsSub(_reportOptions);
                subReportResults.Report = resultsSub;                
            }
        }

        private void BlankReportTemplate_PageStart(object sender, EventArgs e)
        {
            // The banner is turned on only for pages after the first in summary-only mode, and
            // nothing here turns it back off.
            if (_reportOptions.ShowSummaryOnly && PageNumber > 1)
            {
                PictureBannerFill.Visible = true;
            }
        }
    }
}
