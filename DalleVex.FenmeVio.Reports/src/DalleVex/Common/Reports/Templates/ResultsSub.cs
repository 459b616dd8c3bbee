/*
 * Prints one result per detail record as an ActiveReports subreport: a grey name header, a
 * pass/fail label with image and message, and child subreports for graphs, meter readings,
 * distortion-product readings, graph readings and parameters. InitializeComponent builds the
 * controls and wires the ReportStart and Format handlers. ReportStart then creates the five child
 * reports once and binds each SubReport control to an XPath data field relative to the current
 * result node. Detail_Format runs per record: it sizes the children to the print width, hides
 * those with no records, stacks the visible ones below the header and lays out the pass/fail row.
 * Dispose releases the children.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.DataSources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using DalleVex.FenmeVio.UserModel;
using DalleVex.FenmeVio.Reports;
using DalleVex.FenmeVio.UserModel.Reports;
using DalleVex.FenmeVio.Reports.Templates;

namespace DalleVex.Common.Reports.Templates
{
    internal class ResultsSub : ActiveReport
    {
        public ResultsSub(ReportRenderOptions reportOptions)
        {
            InitializeComponent();
            _reportOptions = reportOptions;
        }

        /// <summary>
        /// Child report instances, created in ResultsSub_ReportStart and released in Dispose.
        /// </summary>
        ParamsSub paramsSub;
        GraphsSub graphsSub;
        MeterReadingsSub meterReadingsSub;
        DistortionProductMeterReadingsSub distProdSub;
        ReadingsSub readingsSub;
        private readonly ReportRenderOptions _reportOptions;

        /// <summary>
        /// The disposed flag turns repeat calls into no-ops. Each child's Document is disposed
        /// before the child report, and the field is nulled so ReportStart would build a new one.
        /// The Format handler is removed before the base report is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (paramsSub != null)
                {
                    paramsSub.Document.Dispose();
                    paramsSub.Dispose();
                    paramsSub = null;
                }

                if (graphsSub != null)
                {
                    graphsSub.Document.Dispose();
                    graphsSub.Dispose();
                    graphsSub = null;
                }

                if (meterReadingsSub != null)
                {
                    meterReadingsSub.Document.Dispose();
                    meterReadingsSub.Dispose();
                    meterReadingsSub = null;
                }

                if (distProdSub != null)
                {
                    distProdSub.Document.Dispose();
                    distProdSub.Dispose();
                    distProdSub = null;
                }

                if (readingsSub != null)
                {
                    readingsSub.Document.Dispose();
                    readingsSub.Dispose();
                    readingsSub = null;
                }

                Detail.Format -= new System.EventHandler(this.Detail_Format);

                base.Dispose(disposing);
            }

            disposed = true;
        }

        /// <summary>
        /// A source positioned at both BOF and EOF holds no records, so an empty source gives false
        /// and any record gives true.
        /// </summary>
        static bool HasData(XMLDataSource ds)
        {
            return !(ds.BOF && ds.EOF);
        }

        /// <summary>
        /// Relies on ReportStart having created all five children, and on each child's DataSource
        /// being an XMLDataSource, or the casts below throw.
        /// </summary>
        void Detail_Format(object sender, EventArgs eArgs)
        {
            // Each child and its host control get this report's width, so child content spans the
            // full row.
            paramsSub.PrintWidth = this.PrintWidth;
            this.ParametersReport.Width = this.PrintWidth;

            graphsSub.PrintWidth = this.PrintWidth;
            this.GraphsSub.Width = this.PrintWidth;

            meterReadingsSub.PrintWidth = this.PrintWidth;
            this.MeterReadings.Width = this.PrintWidth;

            distProdSub.PrintWidth = PrintWidth;
            subReportDistortionProductReadings.Width = PrintWidth;

            readingsSub.PrintWidth = PrintWidth;
            subReportGraphReadings.Width = PrintWidth;

            this.GraphsSub.Visible = HasData((XMLDataSource)graphsSub.DataSource);
            this.MeterReadings.Visible = HasData((XMLDataSource)meterReadingsSub.DataSource);
            this.subReportDistortionProductReadings.Visible = HasData((XMLDataSource)distProdSub.DataSource);
            this.subReportGraphReadings.Visible = HasData((XMLDataSource)readingsSub.DataSource);
            bool paramsHaveData = HasData((XMLDataSource)paramsSub.DataSource);
            this.ParametersReport.Visible = paramsHaveData;
            this.textBoxResultParameters.Visible = paramsHaveData;

            // Collects visible subreports in Detail.Controls order, which is meter,
            // distortion-product, graphs, graph readings. The parameters report is excluded
            // because it is placed under its own title below.
            List<ARControl> reports = new List<ARControl>();
            foreach (ARControl a in this.Detail.Controls)
            {
                if (a is SubReport && a != this.ParametersReport && a.Visible)
                    reports.Add(a);
            }

            // When none of those subreports is visible, no control is moved and the detail height
            // is left unchanged.
            if (reports.Count > 0)
            {
                // Stacking starts just under the header. Example: header Top 0 and Height 0.2 give
                // ypos 0.21. Two visible children of height 0.05 then get tops 0.21 and 0.27, and
                // ypos ends at 0.33.
                float ypos = this.textBoxResultName.Top + textBoxResultName.Height + 0.01f;
                float subReportHeight = 0;
                foreach (ARControl a in reports)
                {
                    a.Top = ypos;
                    subReportHeight += (a.Height + 0.01f);
                    ypos += (a.Height + 0.01f);
                }

                // Example: with ypos 0.33, the parameters title goes to 0.33 and the parameters
                // report to 0.33 + 0.2 + 0.01 = 0.54.
                if (textBoxResultParameters.Visible)
                {
                    textBoxResultParameters.Top = ypos;
                    subReportHeight += (this.textBoxResultParameters.Height + 0.01f);
                    ParametersReport.Top = this.textBoxResultParameters.Top + this.textBoxResultParameters.Height + 0.01f;
                    subReportHeight += (ParametersReport.Height + 0.01f);
                }

                this.Detail.Height = ypos + subReportHeight;
            }

            // The header reads the XML node at the data source's current position. Example: Name
            // "A" and TimeStamp "B" give "A (B)", and an empty TimeStamp gives just "A".
            XMLDataSource resultsDs = (XMLDataSource)this.DataSource;
            if (HasData(resultsDs))
            {
                if (resultsDs.NodeList.Count > 0)
                {
                    XmlNode node = resultsDs.NodeList[resultsDs.CurrentPosition];
                    if ((node != null) && (node.Attributes != null))
                    {
                        // The attribute indexer returns null when an attribute is absent, so a
                        // node lacking Name or TimeStamp throws here.
                        string nodeName = node.Attributes["Name"].InnerText;
                        string timestamp = node.Attributes["TimeStamp"].InnerText;

                        this.textBoxResultName.Text = !string.IsNullOrEmpty(timestamp) ? 
                            string.Format("{0} ({1})", nodeName, timestamp) : nodeName;
                    }

                    // widthIncrease stays 0 without a ResultLabel attribute, and that hides the
                    // whole pass/fail row below.
                    float widthIncrease = 0;
                    if (node.Attributes["ResultLabel"] != null)
                    {
                        // Measures the label text in the pass/fail text box's font using a
                        // temporary Page. The Page is disposed at once.
                        using (DataDynamics.ActiveReports.Document.Page p = new DataDynamics.ActiveReports.Document.Page())
                        {
                            p.Font = this.textBoxResultPassFail.Font;
                            widthIncrease = p.MeasureText(node.Attributes["ResultLabel"].InnerText).Width;
                        }
                        // Multipling by 1.2 adds a bit more padding after RESULT PASSED
                        widthIncrease *= 1.2f;

                        DalleVex.FenmeVio.Reports.ReportController.SetPictureImageFromIndex(this.pictureResultPassFail, (XmlElement)node);
                    }

                    // Adjust the position and size of the result label and image
                    if (widthIncrease > 0)
                    {
                        // Shifts are taken from the label's current width, so the controls stay
                        // adjacent across records. Example: width 1.5 and a new width of 1.2 give
                        // delta -0.3. The picture moves from 1.5 to 1.2 and the message from 1.75
                        // to 1.45. The message then fills the rest of PrintWidth.
                        float deltaWidth = widthIncrease - this.textBoxResultPassFail.Width;

                        this.textBoxResultPassFail.Width = widthIncrease;

                        this.pictureResultPassFail.Left += deltaWidth;
                        this.textBoxResultPassFailMessage.Left += deltaWidth;
                        this.textBoxResultPassFailMessage.Width = this.PrintWidth - this.textBoxResultPassFailMessage.Left;

                        this.textBoxResultPassFail.Visible = true;
                        this.pictureResultPassFail.Visible = true;
                        this.textBoxResultPassFailMessage.Visible = true;
                    }
                    else
                    {
                        this.textBoxResultPassFail.Visible = false;
                        this.pictureResultPassFail.Visible = false;
                        this.textBoxResultPassFailMessage.Visible = false;
                    }
                }
            }

            // Without parameters, the pass/fail row is moved up to the Top of the hidden
            // parameters title.
            if (!paramsHaveData)
            {
                this.pictureResultPassFail.Top =
                    this.textBoxResultPassFailMessage.Top =
                    this.textBoxResultPassFail.Top = this.textBoxResultParameters.Top;
            }
        }

        /// <summary>
        /// Sets the default layout in inches and the data fields read from the current result node.
        /// The @-prefixed fields are attributes of that node. Also hooks the Format and ReportStart
        /// handlers.
        /// </summary>
        public void InitializeComponent()
        {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultsSub));
			this.Detail = new DataDynamics.ActiveReports.Detail();
			this.MeterReadings = new DataDynamics.ActiveReports.SubReport();
			this.subReportDistortionProductReadings = new DataDynamics.ActiveReports.SubReport();
			this.GraphsSub = new DataDynamics.ActiveReports.SubReport();
			this.textBoxResultName = new DataDynamics.ActiveReports.TextBox();
			this.subReportGraphReadings = new DataDynamics.ActiveReports.SubReport();
			this.textBoxResultParameters = new DataDynamics.ActiveReports.TextBox();
			this.ParametersReport = new DataDynamics.ActiveReports.SubReport();
			this.textBoxResultPassFail = new DataDynamics.ActiveReports.TextBox();
			this.pictureResultPassFail = new DataDynamics.ActiveReports.Picture();
			this.textBoxResultPassFailMessage = new DataDynamics.ActiveReports.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.textBoxResultName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxResultParameters)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxResultPassFail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureResultPassFail)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxResultPassFailMessage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			this.Detail.ColumnSpacing = 0F;
			this.Detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.MeterReadings,
            this.subReportDistortionProductReadings,
            this.GraphsSub,
            this.textBoxResultName,
            this.subReportGraphReadings,
            this.textBoxResultParameters,
            this.ParametersReport,
            this.textBoxResultPassFail,
            this.pictureResultPassFail,
            this.textBoxResultPassFailMessage});
			this.Detail.Height = 0.91475F;
			this.Detail.Name = "Detail";
			this.Detail.Format += new System.EventHandler(this.Detail_Format);
			// 
			// MeterReadings
			// 
			this.MeterReadings.CloseBorder = false;
			this.MeterReadings.DataField = "Readings/MeterReading";
			this.MeterReadings.Height = 0.05F;
			this.MeterReadings.Left = 0F;
			this.MeterReadings.Name = "MeterReadings";
			this.MeterReadings.Report = null;
			this.MeterReadings.ReportName = "MeterReadingSubReport";
			this.MeterReadings.Top = 0.25F;
			this.MeterReadings.Width = 6.5F;
			// 
			// subReportDistortionProductReadings
			// 
			this.subReportDistortionProductReadings.CloseBorder = false;
			this.subReportDistortionProductReadings.Height = 0.05F;
			this.subReportDistortionProductReadings.Left = 0F;
			this.subReportDistortionProductReadings.Name = "subReportDistortionProductReadings";
			this.subReportDistortionProductReadings.Report = null;
			this.subReportDistortionProductReadings.ReportName = "DistortionProductReadingSubReport";
			this.subReportDistortionProductReadings.Top = 0.3125F;
			this.subReportDistortionProductReadings.Width = 6.5F;
			// 
			// GraphsSub
			// 
			this.GraphsSub.CloseBorder = false;
			this.GraphsSub.DataField = "Graph";
			this.GraphsSub.Height = 0.05F;
			this.GraphsSub.Left = 0F;
			this.GraphsSub.Name = "GraphsSub";
			this.GraphsSub.Report = null;
			this.GraphsSub.ReportName = "GraphsSubReport";
			this.GraphsSub.Top = 0.21F;
			this.GraphsSub.Width = 6.5F;
			// 
			// textBoxResultName
			// 
			this.textBoxResultName.CanShrink = true;
			this.textBoxResultName.Height = 0.2F;
			this.textBoxResultName.Left = 0F;
			this.textBoxResultName.Name = "textBoxResultName";
			this.textBoxResultName.Style = "background-color: LightGrey";
			this.textBoxResultName.Text = null;
			this.textBoxResultName.Top = 0F;
			this.textBoxResultName.Width = 5F;
			// 
			// subReportGraphReadings
			// 
			this.subReportGraphReadings.CloseBorder = false;
			this.subReportGraphReadings.Height = 0.05F;
			this.subReportGraphReadings.Left = 0F;
			this.subReportGraphReadings.Name = "subReportGraphReadings";
			this.subReportGraphReadings.Report = null;
			this.subReportGraphReadings.ReportName = "GraphReadingsProductReadingSubReport";
			this.subReportGraphReadings.Top = 0.319F;
			this.subReportGraphReadings.Width = 6.5F;
			// 
			// textBoxResultParameters
			// 
			this.textBoxResultParameters.CanShrink = true;
			this.textBoxResultParameters.DataField = "ResultParameters/@ResultParametersTitle";
			this.textBoxResultParameters.Height = 0.2F;
			this.textBoxResultParameters.Left = 0F;
			this.textBoxResultParameters.Name = "textBoxResultParameters";
			this.textBoxResultParameters.Style = "background-color: LightGrey";
			this.textBoxResultParameters.Text = null;
			this.textBoxResultParameters.Top = 0.416F;
			this.textBoxResultParameters.Width = 5F;
			// 
			// ParametersReport
			// 
			this.ParametersReport.CloseBorder = false;
			this.ParametersReport.DataField = "ResultParameters/ResultParameter";
			this.ParametersReport.Height = 0.05000001F;
			this.ParametersReport.Left = 0F;
			this.ParametersReport.Name = "ParametersReport";
			this.ParametersReport.Report = null;
			this.ParametersReport.ReportName = "Parameters";
			this.ParametersReport.Top = 0.616F;
			this.ParametersReport.Width = 6.5F;
			// 
			// textBoxResultPassFail
			// 
			this.textBoxResultPassFail.CanShrink = true;
			this.textBoxResultPassFail.DataField = "@ResultLabel";
			this.textBoxResultPassFail.Height = 0.2F;
			this.textBoxResultPassFail.Left = 0F;
			this.textBoxResultPassFail.Name = "textBoxResultPassFail";
			this.textBoxResultPassFail.Style = "white-space: inherit";
			this.textBoxResultPassFail.Text = null;
			this.textBoxResultPassFail.Top = 0.725F;
			this.textBoxResultPassFail.Width = 1.5F;
			// 
			// pictureResultPassFail
			// 
			this.pictureResultPassFail.DataField = "@ImageIndex";
			this.pictureResultPassFail.Height = 0.2F;
			this.pictureResultPassFail.HyperLink = null;
			this.pictureResultPassFail.ImageData = null;
			this.pictureResultPassFail.Left = 1.5F;
			this.pictureResultPassFail.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.pictureResultPassFail.Name = "pictureResultPassFail";
			this.pictureResultPassFail.Top = 0.725F;
			this.pictureResultPassFail.Width = 0.25F;
			// 
			// textBoxResultPassFailMessage
			// 
			this.textBoxResultPassFailMessage.CanShrink = true;
			this.textBoxResultPassFailMessage.DataField = "@Value";
			this.textBoxResultPassFailMessage.Height = 0.2F;
			this.textBoxResultPassFailMessage.Left = 1.75F;
			this.textBoxResultPassFailMessage.Name = "textBoxResultPassFailMessage";
			this.textBoxResultPassFailMessage.Style = "white-space: inherit";
			this.textBoxResultPassFailMessage.Text = null;
			this.textBoxResultPassFailMessage.Top = 0.725F;
			this.textBoxResultPassFailMessage.Width = 1F;
			// 
			// ResultsSub
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 6.667F;
			this.Sections.Add(this.Detail);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule(resources.GetString("$this.StyleSheet"), "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: inherit; font-style: inherit; font-variant: inherit; font-weight: bo" +
            "ld; font-size: 16pt; font-size-adjust: inherit; font-stretch: inherit", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-style: italic; font-variant: inherit; font-weig" +
            "ht: bold; font-size: 14pt; font-size-adjust: inherit; font-stretch: inherit", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: inherit; font-style: inherit; font-variant: inherit; font-weight: bo" +
            "ld; font-size: 13pt; font-size-adjust: inherit; font-stretch: inherit", "Heading3", "Normal"));
			this.UserData = "DalleVex.Common.Reports.ReportController";
			this.ReportStart += new System.EventHandler(this.ResultsSub_ReportStart);
			((System.ComponentModel.ISupportInitialize)(this.textBoxResultName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxResultParameters)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxResultPassFail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureResultPassFail)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxResultPassFailMessage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        /// <summary>
        /// Creates each child only when its field is null, so a second start reuses the existing
        /// children. It sets the same data fields the designer code assigns.
        /// </summary>
        private void ResultsSub_ReportStart(object sender, EventArgs e)
        {
            if (paramsSub == null)
            {
                paramsSub = new ParamsSub();
                this.ParametersReport.Report = paramsSub;
                this.ParametersReport.DataField = "ResultParameters/ResultParameter";
            }

            if (graphsSub == null)
            {
                graphsSub = new GraphsSub();
                this.GraphsSub.Report = graphsSub;
                this.GraphsSub.DataField = "Graph";
            }

            if (meterReadingsSub == null)
            {
                meterReadingsSub = new MeterReadingsSub();
                this.MeterReadings.Report = meterReadingsSub;
                this.MeterReadings.DataField = string.Format("{0}/{1}", "Readings", "MeterReading");
            }

            if (distProdSub == null)
            {
                distProdSub = new DistortionProductMeterReadingsSub(12);
                subReportDistortionProductReadings.Report = distProdSub;
                subReportDistortionProductReadings.DataField = string.Format("{0}/{1}/{2}", "Readings", "DistortionProductReading", "Reading");
            }

            if (readingsSub == null)
            {
                readingsSub = new ReadingsSub();
                subReportGraphReadings.Report = readingsSub;
                // Expands to "Graph/Readings/Reading|Readings/Reading". That XPath union selects
                // readings under a Graph and readings directly under the result.
                subReportGraphReadings.DataField = string.Format("{0}/{1}/{2}|{1}/{2}", "Graph", "Readings", "Reading");
            }
        }

        private DataDynamics.ActiveReports.TextBox textBoxResultName;
        private DataDynamics.ActiveReports.SubReport subReportDistortionProductReadings;
        private DataDynamics.ActiveReports.SubReport subReportGraphReadings;
        private DataDynamics.ActiveReports.TextBox textBoxResultPassFail;
        private DataDynamics.ActiveReports.Picture pictureResultPassFail;
        private DataDynamics.ActiveReports.TextBox textBoxResultPassFailMessage;
        private DataDynamics.ActiveReports.Detail Detail;
        private DataDynamics.ActiveReports.TextBox textBoxResultParameters;
        private DataDynamics.ActiveReports.SubReport ParametersReport;
        private DataDynamics.ActiveReports.SubReport GraphsSub;
        private DataDynamics.ActiveReports.SubReport MeterReadings;
        /// <summary>
        /// Set by Dispose so cleanup runs once.
        /// </summary>
        private bool disposed = false;
    }
}
