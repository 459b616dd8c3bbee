/*
 * Shows name/value rows and sizes the name column once per data binding. On DataInitialize it
 * measures the widest name, up to half the print width, or gives 0 when the source is not XML or
 * is empty. Every detail row then applies that width and lets the value box fill what is left.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.DataSources;
using DalleVex.FenmeVio.Reports;

namespace DalleVex.Common.Reports.Templates
{
    /// <summary>
    /// Subreport listing name/value rows: the settings of a measurement or of the pre- and
    /// post-sequence inputs (Settings/Setting) and the parameters of a result
    /// (ResultParameters/ResultParameter). The name column is as wide as the widest name.
    /// </summary>
    internal class ParamsSub : ActiveReport
    {
        private float maxWidth;
        private bool disposed;

        public ParamsSub()
        {
            InitializeComponent();
        }

        private void ParamsSub_DataInitialize(object sender, EventArgs e)
        {
            // The name column takes at most half of the print width.
            maxWidth = DataSource is XMLDataSource ds && ds.Count > 0
                ? ReportController.ComputeMaxFieldNameWidth(ds, textBoxParamName.Font, PrintWidth / 2)
                : 0;
        }

        /// <summary>
        /// The value column starts after the name column and fills the rest of the print width.
        /// </summary>
        private void Detail_Format(object sender, EventArgs e)
        {
            if (maxWidth > 0)
                textBoxParamName.Width = maxWidth;
            // A measured name width of 2.0 puts the value at 2.0625 and, with print width 6.5125,
            // makes it 4.45 wide; with no measurement the name keeps 1.5 and the value starts at
            // 1.5625.
            textBoxParamValue.Left = textBoxParamName.Width + 0.0625F;
            textBoxParamValue.Width = Math.Max(0F, PrintWidth - textBoxParamValue.Left);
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
            this.textBoxParamName = new DataDynamics.ActiveReports.TextBox();
            this.textBoxParamValue = new DataDynamics.ActiveReports.TextBox();
            // 
            // Detail
            // 
            this.Detail.CanShrink = true;
            this.Detail.ColumnSpacing = 0F;
            this.Detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBoxParamName,
            this.textBoxParamValue});
            this.Detail.Height = 0.2083333F;
            this.Detail.Name = "Detail";
            this.Detail.Format += new System.EventHandler(this.Detail_Format);
            // 
            // textBoxParamName
            // 
            this.textBoxParamName.DataField = "@Name";
            this.textBoxParamName.Height = 0.2F;
            this.textBoxParamName.Left = 0F;
            this.textBoxParamName.Name = "textBoxParamName";
            this.textBoxParamName.Style = "white-space: inherit";
            this.textBoxParamName.Top = 0F;
            this.textBoxParamName.Width = 1.5F;
            // 
            // textBoxParamValue
            // 
            this.textBoxParamValue.DataField = "@Value";
            this.textBoxParamValue.Height = 0.2F;
            this.textBoxParamValue.Left = 1.5625F;
            this.textBoxParamValue.Name = "textBoxParamValue";
            this.textBoxParamValue.Style = "white-space: inherit";
            this.textBoxParamValue.Top = 0F;
            this.textBoxParamValue.Width = 4.95F;
            // 
            // ParamsSub
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 6.5125F;
            this.Sections.Add(this.Detail);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.DataInitialize += new System.EventHandler(this.ParamsSub_DataInitialize);
        }

        private DataDynamics.ActiveReports.Detail Detail;
        private DataDynamics.ActiveReports.TextBox textBoxParamName;
        private DataDynamics.ActiveReports.TextBox textBoxParamValue;
    }
}
