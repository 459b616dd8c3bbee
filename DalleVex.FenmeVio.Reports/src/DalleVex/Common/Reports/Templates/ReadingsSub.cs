/*
 * Lays out reading rows as name, pass/fail picture and value, with the name column sized from the
 * data. DataInitialize caps the measured name at what the print width leaves after the picture and
 * the value box's designer widths. Each row then puts the picture after the name, lets the value
 * fill the remainder and sets the row's pass/fail image through ReportController.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.DataSources;
using DalleVex.FenmeVio.Reports;

namespace DalleVex.Common.Reports.Templates
{
    /// <summary>
    /// Subreport listing the readings of a result (a graph's channel status rows, or readings
    /// directly under the result): name, pass/fail icon and value.
    /// </summary>
    internal class ReadingsSub : ActiveReport
    {
        private float maxWidth;
        private bool disposed;

        public ReadingsSub()
        {
            InitializeComponent();
        }

        private void ReadingsSub_DataInitialize(object sender, EventArgs e)
        {
            maxWidth = DataSource is XMLDataSource ds && ds.Count > 0
                ? ReportController.ComputeMaxFieldNameWidth(ds, textBoxReadingName.Font, PrintWidth - (pictureReadingPassFail.Width + textBoxReadingValue.Width))
                : 0;
        }

        /// <summary>
        /// The icon follows the name column, and the value fills the rest of the print width.
        /// </summary>
        private void Detail_Format(object sender, EventArgs e)
        {
            if (maxWidth > 0)
                textBoxReadingName.Width = maxWidth;
            pictureReadingPassFail.Left = textBoxReadingName.Width;
            textBoxReadingValue.Left = pictureReadingPassFail.Left + pictureReadingPassFail.Width;
            // With print width 6.5 and name width 1.2, the picture sits at 1.2 and the value
            // starts at 1.45 with width 5.05; Math.Max stops the width going negative when the
            // name fills the page.
            textBoxReadingValue.Width = Math.Max(0F, PrintWidth - textBoxReadingValue.Left);
            ReportController.UpdatePassFailImage(this, pictureReadingPassFail);
        }

        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                Detail.Format -= Detail_Format;
                base.Dispose(disposing);
            }
            disposed = true;
        }

        private void InitializeComponent()
        {
            this.Detail = new DataDynamics.ActiveReports.Detail();
            this.textBoxReadingName = new DataDynamics.ActiveReports.TextBox();
            this.pictureReadingPassFail = new DataDynamics.ActiveReports.Picture();
            this.textBoxReadingValue = new DataDynamics.ActiveReports.TextBox();
            // 
            // Detail
            // 
            this.Detail.CanShrink = true;
            this.Detail.ColumnSpacing = 0F;
            this.Detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBoxReadingName,
            this.pictureReadingPassFail,
            this.textBoxReadingValue});
            this.Detail.Height = 0.2083333F;
            this.Detail.Name = "Detail";
            this.Detail.Format += new System.EventHandler(this.Detail_Format);
            // 
            // textBoxReadingName
            // 
            this.textBoxReadingName.DataField = "@Name";
            this.textBoxReadingName.Height = 0.2F;
            this.textBoxReadingName.Left = 0F;
            this.textBoxReadingName.Name = "textBoxReadingName";
            this.textBoxReadingName.Style = "white-space: inherit";
            this.textBoxReadingName.Top = 0F;
            this.textBoxReadingName.Width = 1.5F;
            // 
            // pictureReadingPassFail
            // 
            this.pictureReadingPassFail.Height = 0.2F;
            this.pictureReadingPassFail.Left = 1.5F;
            this.pictureReadingPassFail.LineColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.pictureReadingPassFail.Name = "pictureReadingPassFail";
            this.pictureReadingPassFail.Top = 0F;
            this.pictureReadingPassFail.Width = 0.25F;
            // 
            // textBoxReadingValue
            // 
            this.textBoxReadingValue.DataField = "@Value";
            this.textBoxReadingValue.Height = 0.2F;
            this.textBoxReadingValue.Left = 1.75F;
            this.textBoxReadingValue.Name = "textBoxReadingValue";
            this.textBoxReadingValue.Style = "white-space: inherit";
            this.textBoxReadingValue.Top = 0F;
            this.textBoxReadingValue.Width = 4.73F;
            // 
            // ReadingsSub
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.Sections.Add(this.Detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.DataInitialize += new System.EventHandler(this.ReadingsSub_DataInitialize);
        }

        private DataDynamics.ActiveReports.Detail Detail;
        private DataDynamics.ActiveReports.TextBox textBoxReadingName;
        private DataDynamics.ActiveReports.Picture pictureReadingPassFail;
        private DataDynamics.ActiveReports.TextBox textBoxReadingValue;
    }
}
