/*
 * Lays out a distortion product table whose number of columns is decided when the data is bound.
 * On DataInitialize it counts the ColumnHeaderN attributes on the parent of the first record node,
 * up to the number of boxes made in the constructor. It also measures the widest channel name,
 * capped at a quarter of the print width. The header row and each detail row then format through
 * Arrange, which widens the name box to that measurement and splits the rest of the width evenly
 * among the counted columns, hiding the others.
 */
using System;
using System.Globalization;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.DataSources;
using DalleVex.FenmeVio.Reports;

namespace DalleVex.Common.Reports.Templates
{
    /// <summary>
    /// Subreport of a distortion product table: a header row of the product labels
    /// (ColumnHeader1..n on the table element) and a row a channel with its name and a value for
    /// each product (Value1..n). It has columns for at most the number given; the columns share
    /// the print width left of the channel names.
    /// </summary>
    internal class DistortionProductMeterReadingsSub : ActiveReport
    {
        private readonly TextBox[] headers;
        private readonly TextBox[] values;
        private float maxWidth;
        private int columnCount;
        private bool disposed;

        public DistortionProductMeterReadingsSub(int maxColumns)
        {
            // Both arrays must exist before InitializeComponent, which creates a box for each slot
            // and adds them to the sections.
            headers = new TextBox[maxColumns];
            values = new TextBox[maxColumns];
            InitializeComponent();
        }

        /// <summary>
        /// Counts the columns the table has headers for, and measures the channel names.
        /// </summary>
        private void DataInitialize_Handler(object sender, EventArgs e)
        {
            columnCount = 0;
            maxWidth = 0;
            if (DataSource is XMLDataSource ds && ds.Count > 0)
            {
                var table = ds.NodeList[0].ParentNode;
                // Counting stops at the first missing header, so with ColumnHeader1, ColumnHeader2
                // and ColumnHeader4 it counts 2; it also never exceeds the boxes that were
                // created.
                while (columnCount < headers.Length && table.Attributes["ColumnHeader" + (columnCount + 1).ToString(CultureInfo.InvariantCulture)] != null)
                    columnCount++;
                maxWidth = ReportController.ComputeMaxFieldNameWidth(ds, textBoxChannelName.Font, PrintWidth / 4);
            }
        }

        /// <summary>
        /// Places the first columnCount columns side by side after the name column and hides the
        /// rest.
        /// </summary>
        private void Arrange(TextBox[] columns, TextBox nameBox)
        {
            if (maxWidth > 0)
                nameBox.Width = maxWidth;
            // With a print width of 6.5, a name width of 1.5 and 4 columns, each column gets 5 / 4
            // = 1.25, at lefts 1.5, 2.75, 4.0 and 5.25. With no columns every width is 0, and a
            // name wider than the page clamps the share to 0.
            float columnWidth = columnCount > 0 ? Math.Max(0F, PrintWidth - nameBox.Width) / columnCount : 0F;
            for (int i = 0; i < columns.Length; i++)
            {
                columns[i].Visible = i < columnCount;
                columns[i].Left = nameBox.Width + i * columnWidth;
                columns[i].Width = columnWidth;
            }
        }

        private void groupHeader_Format(object sender, EventArgs e) => Arrange(headers, textBoxHeaderName);

        private void Detail_Format(object sender, EventArgs e) => Arrange(values, textBoxChannelName);

        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                Detail.Format -= Detail_Format;
                groupHeaderDistortionProducts.Format -= groupHeader_Format;
                base.Dispose(disposing);
            }
            // Later calls skip the unsubscribing and the base dispose.
            disposed = true;
        }

        private void InitializeComponent()
        {
            this.Detail = new DataDynamics.ActiveReports.Detail();
            this.groupHeaderDistortionProducts = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooterDistortionProducts = new DataDynamics.ActiveReports.GroupFooter();
            this.textBoxHeaderName = new DataDynamics.ActiveReports.TextBox();
            this.textBoxChannelName = new DataDynamics.ActiveReports.TextBox();
            for (int i = 0; i < headers.Length; i++)
            {
                string column = (i + 1).ToString(CultureInfo.InvariantCulture);
                headers[i] = new DataDynamics.ActiveReports.TextBox { Name = "textBoxColumnHeader" + column, DataField = "../@ColumnHeader" + column, Height = 0.2F, Style = "text-align: right" };
                values[i] = new DataDynamics.ActiveReports.TextBox { Name = "textBoxValue" + column, DataField = "@Value" + column, Height = 0.2F, Style = "text-align: right" };
            }
            // 
            // groupHeaderDistortionProducts
            // 
            this.groupHeaderDistortionProducts.Controls.Add(this.textBoxHeaderName);
            this.groupHeaderDistortionProducts.Controls.AddRange(headers);
            this.groupHeaderDistortionProducts.Height = 0.2083333F;
            this.groupHeaderDistortionProducts.Name = "groupHeaderDistortionProducts";
            this.groupHeaderDistortionProducts.Format += new System.EventHandler(this.groupHeader_Format);
            // 
            // textBoxHeaderName
            // 
            this.textBoxHeaderName.Height = 0.2F;
            this.textBoxHeaderName.Left = 0F;
            this.textBoxHeaderName.Name = "textBoxHeaderName";
            this.textBoxHeaderName.Text = null;
            this.textBoxHeaderName.Top = 0F;
            this.textBoxHeaderName.Width = 1.5F;
            // 
            // Detail
            // 
            this.Detail.CanShrink = true;
            this.Detail.ColumnSpacing = 0F;
            this.Detail.Controls.Add(this.textBoxChannelName);
            this.Detail.Controls.AddRange(values);
            this.Detail.Height = 0.2083333F;
            this.Detail.Name = "Detail";
            this.Detail.Format += new System.EventHandler(this.Detail_Format);
            // 
            // textBoxChannelName
            // 
            this.textBoxChannelName.DataField = "@Name";
            this.textBoxChannelName.Height = 0.2F;
            this.textBoxChannelName.Left = 0F;
            this.textBoxChannelName.Name = "textBoxChannelName";
            this.textBoxChannelName.Style = "white-space: inherit";
            this.textBoxChannelName.Top = 0F;
            this.textBoxChannelName.Width = 1.5F;
            // 
            // groupFooterDistortionProducts
            // 
            this.groupFooterDistortionProducts.Height = 0F;
            this.groupFooterDistortionProducts.Name = "groupFooterDistortionProducts";
            // 
            // DistortionProductMeterReadingsSub
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.Sections.Add(this.groupHeaderDistortionProducts);
            this.Sections.Add(this.Detail);
            this.Sections.Add(this.groupFooterDistortionProducts);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.DataInitialize += new System.EventHandler(this.DataInitialize_Handler);
        }

        private DataDynamics.ActiveReports.Detail Detail;
        private DataDynamics.ActiveReports.GroupHeader groupHeaderDistortionProducts;
        private DataDynamics.ActiveReports.GroupFooter groupFooterDistortionProducts;
        private DataDynamics.ActiveReports.TextBox textBoxHeaderName;
        private DataDynamics.ActiveReports.TextBox textBoxChannelName;
    }
}
