/*
 * Lays out a sub-report of meter readings whose columns are resized per data set. DataInitialize
 * runs first and sets maxWidth, the name column width fitted to the measured names and any header
 * text, and showHeaders, which is true when the rows' parent node carries a ColumnHeader1
 * attribute. The group header and detail Format handlers then widen the name column to maxWidth
 * and shift the columns to its right by the same amount. When there are no headers, they collapse
 * the lower-limit column. Each detail row also bumps a row counter and has its pass/fail picture
 * set through ReportController.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using DataDynamics.ActiveReports.DataSources;

#endregion

namespace DalleVex.FenmeVio.Reports.Templates
{
    /// <summary>
    /// Sub-report listing meter readings with limits and a pass/fail icon; column layout is
    /// adjusted at format time from widths measured in DataInitialize.
    /// </summary>
    internal class MeterReadingsSub : ActiveReport
    {
        #region Private Data

        /// <summary>
        /// Incremented once per formatted detail row, whether or not the layout changes.
        /// </summary>
        int _recordNumber;
        /// <summary>
        /// Set in DataInitialize; zero or less makes both Format handlers keep the designer layout.
        /// </summary>
        float maxWidth;
        /// <summary>
        /// Stays false when the data source has no rows.
        /// </summary>
        bool showHeaders;

        #endregion

        #region Constructor

        public MeterReadingsSub()
        {
            // Creates the controls and hooks the Detail, group header and DataInitialize handlers.
            InitializeComponent();
        }

        #endregion

        #region Section Events

        private void Detail_Format(object sender, EventArgs eArgs)
        {
            // A zero width leaves the designer layout as it is.
            if(maxWidth > 0)
            {
                // Every column right of the name shifts by this amount; widening 1.5 to 2.1 inches
                // moves them 0.6 inches right.
                float diff = maxWidth - textBoxFieldName.Width;
                // After the first row the name already has maxWidth, so diff is 0 on later rows
                // and only the value placement below is redone.
                textBoxFieldName.Width = maxWidth;

                if(!showHeaders)
                {
                    // Without headers the lower-limit column collapses, and the columns after it
                    // slide left by its former width.
                    float limitswidth = LowerLimit.Width;
                    // On later rows this width is already 0, so the shifts below move nothing
                    // again.
                    LowerLimit.Width = 0;
                    textBoxFieldValue.Left = textBoxFieldValue.Left - limitswidth;
                    UpperLimit.Left = UpperLimit.Left - limitswidth;
                    picturePassFailMeters.Left = picturePassFailMeters.Left - limitswidth;
                }
                else if (String.IsNullOrEmpty(LowerLimit.Text) && String.IsNullOrEmpty(UpperLimit.Text))
                {
                    // A row with no limits lets the value take over the space of both limit
                    // columns, up to the pass/fail icon.
                    textBoxFieldValue.Left = LowerLimit.Left;
                    // With designer positions this is 4.5 - 1.5 = 3 inches wide.
                    textBoxFieldValue.Width = picturePassFailMeters.Left - LowerLimit.Left;
                }
                else
                {
                    // Places the value right after the lower limit at its width: with designer
                    // sizes, Left 1.5 + 1 = 2.5 and width 1.
                    textBoxFieldValue.Left = LowerLimit.Left + LowerLimit.Width;
                    textBoxFieldValue.Width = LowerLimit.Width;
                }

                picturePassFailMeters.Left += diff;
                textBoxFieldValue.Left += diff;
                LowerLimit.Left += diff;
                // The upper limit always follows directly after the value, whatever width the
                // value ended with.
                UpperLimit.Left = textBoxFieldValue.Left + textBoxFieldValue.Width;
            }

            _recordNumber++;
            // Runs for every row, including rows where maxWidth left the layout untouched.
            ReportController.UpdatePassFailImage(this, picturePassFailMeters);
        }

        private void groupHeader1_Format(object sender, EventArgs e)
        {
            // The header has no picture and no per-row value spreading, so only widths and offsets
            // change here.
            if(maxWidth > 0)
            {
                // The header follows the same shift as the detail rows so the columns stay
                // aligned.
                float diff = maxWidth - textBoxChannel.Width;
                textBoxChannel.Width = maxWidth;

                if (!showHeaders)
                {
                    float limitswidth = textBoxLowerLimit.Width;
                    textBoxLowerLimit.Width = 0;
                    textBoxValue.Left = textBoxValue.Left - limitswidth;
                    textBoxUpperLimit.Left = textBoxUpperLimit.Left - limitswidth;
                }

                // All three header columns shift by diff, keeping them over the detail columns.
                textBoxLowerLimit.Left += diff;
                textBoxValue.Left += diff;
                textBoxUpperLimit.Left += diff;
            }
        }

        private void MeterReadingsSub_DataInitialize(object sender, EventArgs e)
        {
            // The cast throws if the report was given any other kind of data source.
            XMLDataSource xmlDataSource = (XMLDataSource)this.DataSource;
            // Name width is capped by what the other columns leave: with the designer widths (1 +
            // 1 + 1 + 0.25) that is PrintWidth - 3.25 inches.
            maxWidth = ReportController.ComputeMaxFieldNameWidth(xmlDataSource, textBoxFieldName.Font, PrintWidth - (textBoxFieldValue.Width + LowerLimit.Width + UpperLimit.Width + picturePassFailMeters.Width));

            // NodeList[0] is read only when there is at least one row; with no rows the header
            // keeps its height.
            if(xmlDataSource.Count > 0)
            {
                // The Page only serves to measure text in the name font and is disposed right
                // after.
                using (Page page = new Page {Font = textBoxFieldName.Font})
                {
                    // Header texts are attributes on the parent of the row nodes, so the first
                    // row's parent tells whether this data has headers at all.
                    System.Xml.XmlNode headerNode = xmlDataSource.NodeList[0].ParentNode.Attributes["ColumnHeader1"];

                    showHeaders = (headerNode != null);
                    if(!showHeaders)
                    {
                        // A zero height hides the header row when the data has no headers.
                        groupHeaderMeterReadings.Height = 0;
                    }

                    if (headerNode != null)
                    {
                        // The header text is widened by 25% for margin; a 2.0 inch header asks for
                        // 2.5 inches.
                        maxWidth = Math.Max(maxWidth, page.MeasureText(headerNode.InnerText).Width * 1.25f);
                    }
                }
            }
        }

        #endregion

        #region IDispose Overrides

        private bool disposed;
        
        /// <summary>
        /// With disposing false nothing happens, base Dispose included.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The flag makes repeat Dispose calls do nothing; the handler is removed before
                // the base class disposes.
                if (!disposed)
                {
                    Detail.Format -= Detail_Format;
                    base.Dispose(disposing);
                }

                disposed = true;
            }
        }

        #endregion

        #region ActiveReport Designer generated code

        /// <summary>
        /// Designer layout in inches: name 0 to 1.5, lower limit 1.5 to 2.5, value 2.5 to 3.5,
        /// upper limit 3.5 to 4.5, and the icon 4.5 to 4.75. The header columns sit over these and
        /// bind ColumnHeader1 to ColumnHeader4 on the parent node.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MeterReadingsSub));
            this.Detail = new DataDynamics.ActiveReports.Detail();
            this.textBoxFieldName = new DataDynamics.ActiveReports.TextBox();
            this.picturePassFailMeters = new DataDynamics.ActiveReports.Picture();
            this.textBoxFieldValue = new DataDynamics.ActiveReports.TextBox();
            this.LowerLimit = new DataDynamics.ActiveReports.TextBox();
            this.UpperLimit = new DataDynamics.ActiveReports.TextBox();
            this.groupHeaderMeterReadings = new DataDynamics.ActiveReports.GroupHeader();
            this.textBoxChannel = new DataDynamics.ActiveReports.TextBox();
            this.textBoxValue = new DataDynamics.ActiveReports.TextBox();
            this.textBoxLowerLimit = new DataDynamics.ActiveReports.TextBox();
            this.textBoxUpperLimit = new DataDynamics.ActiveReports.TextBox();
            this.groupFooterMeterReadings = new DataDynamics.ActiveReports.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxFieldName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturePassFailMeters)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxFieldValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowerLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpperLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLowerLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxUpperLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.CanShrink = true;
            this.Detail.ColumnSpacing = 0F;
            this.Detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBoxFieldName,
            this.picturePassFailMeters,
            this.textBoxFieldValue,
            this.LowerLimit,
            this.UpperLimit});
            this.Detail.Height = 0.2083333F;
            this.Detail.Name = "Detail";
            this.Detail.Format += new System.EventHandler(this.Detail_Format);
            // 
            // textBoxFieldName
            // 
            this.textBoxFieldName.DataField = "@Name";
            this.textBoxFieldName.Height = 0.2F;
            this.textBoxFieldName.Left = 0F;
            this.textBoxFieldName.Name = "textBoxFieldName";
            this.textBoxFieldName.Style = "white-space: inherit";
            this.textBoxFieldName.Text = null;
            this.textBoxFieldName.Top = 0F;
            this.textBoxFieldName.Width = 1.5F;
            // 
            // picturePassFailMeters
            // 
            this.picturePassFailMeters.DataField = "@ImageIndex";
            this.picturePassFailMeters.Height = 0.2F;
            this.picturePassFailMeters.ImageData = null;
            this.picturePassFailMeters.Left = 4.5F;
            this.picturePassFailMeters.LineColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.picturePassFailMeters.Name = "picturePassFailMeters";
            this.picturePassFailMeters.Top = 0F;
            this.picturePassFailMeters.Width = 0.25F;
            // 
            // textBoxFieldValue
            // 
            this.textBoxFieldValue.DataField = "Reading/@Value";
            this.textBoxFieldValue.Height = 0.2F;
            this.textBoxFieldValue.Left = 2.5F;
            this.textBoxFieldValue.Name = "textBoxFieldValue";
            this.textBoxFieldValue.Style = "white-space: inherit";
            this.textBoxFieldValue.Text = null;
            this.textBoxFieldValue.Top = 0F;
            this.textBoxFieldValue.Width = 1F;
            // 
            // LowerLimit
            // 
            this.LowerLimit.DataField = "LowerLimit/@Value";
            this.LowerLimit.Height = 0.2F;
            this.LowerLimit.Left = 1.5F;
            this.LowerLimit.Name = "LowerLimit";
            this.LowerLimit.Style = "white-space: inherit";
            this.LowerLimit.Text = null;
            this.LowerLimit.Top = 0F;
            this.LowerLimit.Width = 1F;
            // 
            // UpperLimit
            // 
            this.UpperLimit.DataField = "UpperLimit/@Value";
            this.UpperLimit.Height = 0.2F;
            this.UpperLimit.Left = 3.5F;
            this.UpperLimit.Name = "UpperLimit";
            this.UpperLimit.Style = "white-space: inherit";
            this.UpperLimit.Text = null;
            this.UpperLimit.Top = 0F;
            this.UpperLimit.Width = 1F;
            // 
            // groupHeaderMeterReadings
            // 
            this.groupHeaderMeterReadings.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBoxChannel,
            this.textBoxValue,
            this.textBoxLowerLimit,
            this.textBoxUpperLimit});
            this.groupHeaderMeterReadings.Height = 0.2291667F;
            this.groupHeaderMeterReadings.Name = "groupHeaderMeterReadings";
            this.groupHeaderMeterReadings.Format += new System.EventHandler(this.groupHeader1_Format);
            // 
            // textBoxChannel
            // 
            this.textBoxChannel.CanShrink = true;
            this.textBoxChannel.DataField = "../@ColumnHeader1";
            this.textBoxChannel.Height = 0.2F;
            this.textBoxChannel.Left = 0F;
            this.textBoxChannel.Name = "textBoxChannel";
            this.textBoxChannel.Style = "white-space: inherit";
            this.textBoxChannel.Text = null;
            this.textBoxChannel.Top = 0F;
            this.textBoxChannel.Width = 1.5F;
            // 
            // textBoxValue
            // 
            this.textBoxValue.CanShrink = true;
            this.textBoxValue.DataField = "../@ColumnHeader3";
            this.textBoxValue.Height = 0.2F;
            this.textBoxValue.Left = 2.5F;
            this.textBoxValue.Name = "textBoxValue";
            this.textBoxValue.Style = "white-space: inherit";
            this.textBoxValue.Text = null;
            this.textBoxValue.Top = 0F;
            this.textBoxValue.Width = 1F;
            // 
            // textBoxLowerLimit
            // 
            this.textBoxLowerLimit.CanShrink = true;
            this.textBoxLowerLimit.DataField = "../@ColumnHeader2";
            this.textBoxLowerLimit.Height = 0.2F;
            this.textBoxLowerLimit.Left = 1.5F;
            this.textBoxLowerLimit.Name = "textBoxLowerLimit";
            this.textBoxLowerLimit.Style = "white-space: inherit";
            this.textBoxLowerLimit.Text = null;
            this.textBoxLowerLimit.Top = 0F;
            this.textBoxLowerLimit.Width = 1F;
            // 
            // textBoxUpperLimit
            // 
            this.textBoxUpperLimit.CanShrink = true;
            this.textBoxUpperLimit.DataField = "../@ColumnHeader4";
            this.textBoxUpperLimit.Height = 0.2F;
            this.textBoxUpperLimit.Left = 3.5F;
            this.textBoxUpperLimit.Name = "textBoxUpperLimit";
            this.textBoxUpperLimit.Style = "white-space: inherit";
            this.textBoxUpperLimit.Text = null;
            this.textBoxUpperLimit.Top = 0F;
            this.textBoxUpperLimit.Width = 1F;
            // 
            // groupFooterMeterReadings
            // 
            this.groupFooterMeterReadings.CanShrink = true;
            this.groupFooterMeterReadings.Height = 0F;
            this.groupFooterMeterReadings.Name = "groupFooterMeterReadings";
            // 
            // MeterReadingsSub
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.Sections.Add(this.groupHeaderMeterReadings);
            this.Sections.Add(this.Detail);
            this.Sections.Add(this.groupFooterMeterReadings);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.DataInitialize += new System.EventHandler(this.MeterReadingsSub_DataInitialize);
            ((System.ComponentModel.ISupportInitialize)(this.textBoxFieldName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picturePassFailMeters)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxFieldValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowerLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UpperLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxLowerLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxUpperLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion

        private DataDynamics.ActiveReports.Detail Detail;
        private DataDynamics.ActiveReports.TextBox textBoxFieldName;
        private DataDynamics.ActiveReports.Picture picturePassFailMeters;
        private DataDynamics.ActiveReports.TextBox textBoxFieldValue;
        private DataDynamics.ActiveReports.TextBox LowerLimit;
        private DataDynamics.ActiveReports.TextBox UpperLimit;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderMeterReadings;
        private DataDynamics.ActiveReports.GroupFooter groupFooterMeterReadings;
        private DataDynamics.ActiveReports.TextBox textBoxChannel;
        private DataDynamics.ActiveReports.TextBox textBoxValue;
        private DataDynamics.ActiveReports.TextBox textBoxLowerLimit;
        private DataDynamics.ActiveReports.TextBox textBoxUpperLimit;
    }
}
